/*
 * Reads companies, products and electricity tariffs from a SQL Server Compact database file and
 * maps each row onto the newer model classes, with one reader method per product kind. Each public
 * Load method follows the same path. A private Read method runs the query and fills the objects.
 * Entries of DefaultGuids.CompanyPVSOL are moved to DefaultGuids.CompanyExample, and for
 * batteries, battery systems, generators, PV inverters and PV modules each manufacturer entry also
 * gets a renamed clone with a raised version. When LoadDbEntriesWithSubElements is set, each
 * entry's Company is then attached from a company cache built on first use. The boolean passed to
 * every Load method chooses between the user-defined rows and the other rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

using Dapper;

using QuareTix.Common;
using QuareTix.Common.Helper;
using QuareTix.PV.DB;

using Newtonsoft.Json;

using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;
using Company = BravoMex.PV.Models.Company;
using Tariff = BravoMex.PV.Models.Tariff;
using TariffConcept = BravoMex.PV.Models.TariffConcept;
using TariffRangeValue = BravoMex.PV.Models.TariffRangeValue;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;

using System.Data.SqlServerCe;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.PV.DB
{
    /// <summary>
    /// Keeps only a connection string and opens a new SqlCeConnection for each top-level query, so
    /// no connection stays open between calls; the only state that lasts across calls is the
    /// company cache and the LoadDbEntriesWithSubElements switch.
    /// </summary>
    public class OldDatabaseImportService
    {
        /// <summary>
        /// Built once in the constructor; every reader method creates its own connection from it,
        /// and nested detail queries reuse the connection of the enclosing reader.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// Id of the company whose row LoadCompany reads with its full details;
        /// CleanUpOtherCompanies removes it from the non-user-defined companies, and the tariff
        /// overload of SetCompanyPVSOL moves tariffs that carry it to CompanyExample.
        /// </summary>
        private readonly Guid _utilityPVSOLId;
        /// <summary>
        /// Used when building product names so the decimal numbers in them are written with a point
        /// whatever the machine culture, e.g. 2.5 rather than 2,5.
        /// </summary>
        private readonly CultureInfo _usCulture;

        /// <summary>
        /// Off by default. While it is false, product Load methods leave Company null and
        /// LoadTariffs returns tariffs without concepts or Company.
        /// </summary>
        private bool _loadDbEntriesWithSubElements;

        /// <summary>
        /// Read during each Load call by FetchSubElementsIfNeeded and LoadTariffs, so it must be
        /// set before the load it should affect; changing it later does not touch lists already
        /// returned.
        /// </summary>
        public bool LoadDbEntriesWithSubElements
        {
            get => _loadDbEntriesWithSubElements;
            set => _loadDbEntriesWithSubElements = value;
        }

        /// <summary>
        /// Only formats the connection string template with the file path; no connection is opened
        /// here, so a missing or unreadable file is reported by the first load, not by the
        /// constructor.
        /// </summary>
        public OldDatabaseImportService(string sdfFilePath)
        {
            _connectionString = string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(),
                sdfFilePath);
            // The utility company id is fixed per instance and used by LoadCompany,
            // CleanUpOtherCompanies and the tariff company remapping.
            _utilityPVSOLId = DefaultGuids.UtilityCompanyExample;
            _usCulture = CultureInfo.GetCultureInfo("en-US");
        }

        /// <summary>
        /// Lazy cache behind GetAndCacheCompanies; null until a load first needs a Company, then
        /// kept for the life of the instance and never refreshed.
        /// </summary>
        private List<Company> _allCompanies;

        /// <summary>
        /// Builds the cache as the cleaned non-user-defined companies followed by the user-defined
        /// ones, so a product's CompanyId is looked up across both sets. The same list instance is
        /// returned on every call, so changes made to it by a caller change the cache.
        /// </summary>
        private List<Company> GetAndCacheCompanies()
        {
            if (_allCompanies == null)
            {
                // LoadCompanies(false) runs CleanUpOtherCompanies, so the utility company and
                // CompanyPVSOL are already gone from this part of the cache.
                _allCompanies = LoadCompanies(false);
                var usersCompanies = LoadCompanies(true);
                _allCompanies.AddRange(usersCompanies);
            }

            return _allCompanies;
        }

        /// <summary>
        /// Produces text such as UserDefined = True; the bool is interpolated with its default text
        /// True or False. Used by queries that already have their own WHERE and join this with AND.
        /// </summary>
        private string GetSqlUserDefinedCondition(bool userDefined)
        {
            return $@"UserDefined = {userDefined}";
        }

        /// <summary>
        /// Same condition with a leading WHERE, so product queries can append further filters such
        /// as the ProductType with AND.
        /// </summary>
        private string GetSqlForProductsByUser(bool userDefined)
        {
            return $@"WHERE UserDefined = {userDefined}";
        }

        #region --- Helper ---

        /// <summary>
        /// Does nothing unless LoadDbEntriesWithSubElements is set; otherwise attaches each
        /// product's Company from the cache by CompanyId. First throws InvalidOperationException
        /// when a CompanyId has no cached company, so callers run it only after entries of
        /// CompanyPVSOL, which the non-user-defined cache lacks, have been moved to CompanyExample.
        /// </summary>
        private void FetchSubElementsIfNeeded<T>(List<T> ps) where T : ProductsBase
        {
            if (LoadDbEntriesWithSubElements == false)
            {
                return;
            }

            // Every product in the list is handled, including the renamed clones SetNames
            // appended, which share their original's CompanyId.
            foreach (var product in ps)
            {
                product.Company = GetAndCacheCompanies().First(x => x.Id == product.CompanyId);
            }
        }

        /// <summary>
        /// Lazy filter on DefaultGuids.CompanyPVSOL; each element is tested at the moment it is
        /// enumerated, so a CompanyId changed during the loop does not affect elements already
        /// yielded.
        /// </summary>
        private IEnumerable<T> ReadOnlyDataFromUsers<T>(IEnumerable<T> list) where T : ProductsBase
        {
            return list.Where(bs => bs.CompanyId.Equals(DefaultGuids.CompanyPVSOL));
        }

        /// <summary>
        /// Lazy filter on DefaultGuids.CompanyExample, the company every reassignment in this class
        /// moves entries to.
        /// </summary>
        private IEnumerable<T> UserDefinedDataFromUsers<T>(IEnumerable<T> list) where T : ProductsBase
        {
            return list.Where(bs => bs.CompanyId.Equals(DefaultGuids.CompanyExample));
        }

        /// <summary>
        /// Moves one entry to DefaultGuids.CompanyExample; afterwards UserDefinedDataFromUsers
        /// matches it and ReadOnlyDataFromUsers no longer does.
        /// </summary>
        private void SetCompanyPVSOL<T>(T bs) where T : ProductsBase
        {
            bs.CompanyId = DefaultGuids.CompanyExample;
        }

        /// <summary>
        /// Reassigns every CompanyPVSOL entry of the list. Changing CompanyId while the lazy filter
        /// runs is fine because the list itself is not modified, only the element just yielded.
        /// </summary>
        private void SetCompanyPVSOL<T>(List<T> list) where T : ProductsBase
        {
            var bs = ReadOnlyDataFromUsers(list);
            foreach (var b in bs)
            {
                SetCompanyPVSOL(b);
            }
        }

        /// <summary>
        /// Only user-defined entries are stamped with the application instance id; for all other
        /// entries DbUserId keeps whatever value the object was created with.
        /// </summary>
        private void SetDbUserId<T>(T dbEntryMinimal, bool userDefined) where T : DbEntryMinimal
        {
            if (userDefined)
            {
                dbEntryMinimal.DbUserId = AlsavexDBHelper.GetAppInstanceGuid();
            }
        }

        /// <summary>
        /// Works on the object returned by Clone and raises its Version by one, e.g. version 3
        /// becomes 4, so the renamed copy can sit next to the original under the same Id. The entry
        /// passed in is not changed by this method.
        /// </summary>
        private T AsNewUserDefined<T>(T bs) where T : DbEntryMinimal
        {
            var newEntry = bs.Clone();
            newEntry.Version = newEntry.Version + 1;
            return newEntry;
        }

        #endregion

        #region --- Company ---

        /// <summary>
        /// Reads companies in two passes, both filtered on the UserDefined flag and both setting
        /// Version to 1. The first query fetches only the company with _utilityPVSOLId, with
        /// Description, ShortName and Website; the second fetches every other company with just Id,
        /// Name and TimeStamp. The result therefore lists the utility company, if present, before
        /// all others.
        /// </summary>
        private List<Company> LoadCompany(bool userDefined)
        {
            var result = new List<Company>();

            // The bool condition is appended after the Id test, so both queries share it.
            var sql = GetSqlUserDefinedCondition(userDefined);
            var query = $@"SELECT 
                      Id, 
                      Description, 
                      Name,
                      ShortName,
                      Website,
                      TimeStamp,
                      UserDefined
                      FROM Company
                      WHERE Id = @id AND " + sql;

            using (var conn = new SqlCeConnection(_connectionString))
            using (var reader = conn.ExecuteReader(query, new
            {
                id = _utilityPVSOLId
            }))
            {
                // Ordinals of the nullable text columns are taken once before the loop and reused
                // per row.
                var indexOfDescription = reader.GetOrdinal("Description");
                var indexOfShortName = reader.GetOrdinal("ShortName");
                var indexOfWebsite = reader.GetOrdinal("Website");
                reader.GetOrdinal("TimeStamp");

                // At most one row is expected here since the query filters on a single Id, but the
                // loop adds whatever rows come back.
                while (reader.Read())
                {
                    // A null Description, ShortName or Website becomes an empty string, so these
                    // fields are never null for the utility company.
                    var c = new Company
                    {
                        Id = reader.GetGuid(reader.GetOrdinal("Id")),
                        Version = 1,
                        Name = reader.GetString(reader.GetOrdinal("Name")),
                        PublishedAt = reader.GetDateTime(reader.GetOrdinal("TimeStamp")),
                        Description = reader.IsDBNull(indexOfDescription) ? "" : reader.GetString(indexOfDescription),
                        ShortName = reader.IsDBNull(indexOfShortName) ? "" : reader.GetString(indexOfShortName),
                        Website = reader.IsDBNull(indexOfWebsite) ? "" : reader.GetString(indexOfWebsite)
                    };

                    // Stamps the instance id only when the user-defined set is being read.
                    SetDbUserId(c, userDefined);
                    result.Add(c);
                }
            }

            // Second query: every company other than the utility one, without the descriptive
            // columns.
            var query2 = $@"SELECT 
                      Id, 
                      Name,
                      TimeStamp,
                      UserDefined
                      FROM Company
                      WHERE Id <> @id AND " + sql;

            using (var conn = new SqlCeConnection(_connectionString))
            using (var reader = conn.ExecuteReader(query2, new
            {
                id = _utilityPVSOLId
            }))
            {
                while (reader.Read())
                {
                    reader.GetOrdinal("Id");

                    // Companies from this pass always get empty strings for ShortName, Website and
                    // Description, whatever the table holds.
                    var c = new Company
                    {
                        Id = reader.GetGuid(reader.GetOrdinal("Id")),
                        Version = 1,
                        Name = reader.GetString(reader.GetOrdinal("Name")),
                        PublishedAt = reader.GetDateTime(reader.GetOrdinal("TimeStamp")),
                        ShortName = "",
                        Website = "",
                        Description = ""
                    };

                    SetDbUserId(c, userDefined);
                    result.Add(c);
                }
            }

            // Holds the utility company (if any) first, then all others in query order.
            return result;
        }

        /// <summary>
        /// Removes the utility company and CompanyPVSOL and gives CompanyExample the fixed
        /// description "Systemdemonstrations-Daten". First throws InvalidOperationException when
        /// CompanyExample is not among the companies, so the non-user-defined set must contain it.
        /// </summary>
        private void CleanUpOtherCompanies(List<Company> companies)
        {
            // Removing the utility company drops the detailed row the first query read, so the
            // non-user-defined result only holds companies from the second query.
            companies.RemoveAll(c => c.Id.Equals(_utilityPVSOLId));
            companies.RemoveAll(c => c.Id.Equals(DefaultGuids.CompanyPVSOL));
            companies.First(c => c.Id.Equals(DefaultGuids.CompanyExample)).Description = "Systemdemonstrations-Daten";
        }

        /// <summary>
        /// Only the non-user-defined set is cleaned up; user-defined companies come back exactly as
        /// read, utility company included if present.
        /// </summary>
        public List<Company> LoadCompanies(bool readOnlyUserDefined)
        {
            var companies = LoadCompany(readOnlyUserDefined);

            if (readOnlyUserDefined == false)
            {
                CleanUpOtherCompanies(companies);
            }

            return companies;
        }

        #endregion --- Company ---

        #region --- Battery ---

        /// <summary>
        /// Maps the integer from the ProductClass column to an active material id used by the life
        /// cycle calculation. Value 4 and any value not listed fall to LithiumLiFePO4, so an
        /// unknown code never fails here.
        /// </summary>
        private Guid MapAktivmaterialTyp(int id)
        {
            switch (id)
            {
                case 1:
                    return DefaultGuids.Geschlossen;
                case 2:
                    return DefaultGuids.VerschlossenGel;
                case 3:
                    return DefaultGuids.VerschlossenAGM;
                case 5:
                    return DefaultGuids.LithiumLiFePO4;
                case 6:
                    return DefaultGuids.LithiumLiNiO2;
                case 7:
                    return DefaultGuids.LithiumLiNiCO;
                case 8:
                    return DefaultGuids.LithiumLiNiCO_T;
                case 9:
                    return DefaultGuids.LithiumTitanat;
                case 10:
                    return DefaultGuids.LithiumLiNiMgCO;

                default:
                    return DefaultGuids.LithiumLiFePO4;
            }
        }

        /// <summary>
        /// Maps the integer read from the PowerOptimizerId column of a battery row to a battery
        /// type id; only 1, 2 and 3 are mapped, anything else gives LeadAcidBattery.
        /// </summary>
        private Guid MapBatterieTyp(int id)
        {
            switch (id)
            {
                case 1:
                    return DefaultGuids.LeadAcidBattery;
                case 2:
                    return DefaultGuids.NiCdBattery;
                case 3:
                    return DefaultGuids.LithiumBattery;

                default:
                    return DefaultGuids.LeadAcidBattery;
            }
        }

        /// <summary>
        /// Reads rows with ProductType 101 matching the flag into ProductsBattery. For each battery
        /// it then queries ProdCapacityNomBattery on the same connection while the outer reader is
        /// still open, and recalculates the four life cycle values when none were stored.
        /// </summary>
        private List<ProductsBattery> ReadBatteries(bool userDefined)
        {
            var result = new List<ProductsBattery>();
            var sql = GetSqlForProductsByUser(userDefined);
            // The product filter is the WHERE from GetSqlForProductsByUser plus the ProductType
            // test joined with AND.
            var query = $@"SELECT * FROM Products " + sql + $@" AND ProductType = 101";

            using (var conn = new SqlCeConnection(_connectionString))
            using (var reader = conn.ExecuteReader(query))
            {
                while (reader.Read())
                {
                    var columnNames = new List<string>();
                    for (var i = 0; i < reader.FieldCount; i++)
                    {
                        columnNames.Add(reader.GetName(i));
                    }

                    // Ordinals of nullable columns are looked up per row because the initializer
                    // below needs them for the IsDBNull tests.
                    var indexOfVersion = reader.GetOrdinal("Internal_Version");
                    var indexOfDescription = reader.GetOrdinal("Description");
                    var indexOfIsCorrupt = reader.GetOrdinal("IsCorrupt");
                    var indexOfPowerOptimizerId = reader.GetOrdinal("PowerOptimizerId");
                    var indexOfCellType = reader.GetOrdinal("ProductClass");
                    var indexOfCapacityAt100 = reader.GetOrdinal("Kapazitaet");
                    var indexOfLifeCycles20 = reader.GetOrdinal("Zyklusz_US20_DOD80");
                    var indexOfLifeCycles40 = reader.GetOrdinal("Zyklusz_US40_DOD60");
                    var indexOfLifeCycles60 = reader.GetOrdinal("Zyklusz_US60_DOD40");
                    var indexOfLifeCycles80 = reader.GetOrdinal("Zyklusz_US80_DOD20");
                    // The ProductClass integer feeds both BatteryType here and the active material
                    // mapping in the life cycle calculation below.
                    var profileName = reader.GetInt32(indexOfCellType);
                    // A null Internal_Version gives Version 1, a null IsCorrupt reads as false,
                    // and each missing life cycle column becomes -1, the marker tested below.
                    // IsAvailable is the negation of IsNotAvailable, which must not be null here.
                    var battery = new ProductsBattery
                    {
                        Id = reader.GetGuid(reader.GetOrdinal("Guid")),
                        Version = reader.IsDBNull(indexOfVersion) ? 1 : reader.GetInt32(indexOfVersion),
                        Name = reader.GetString(reader.GetOrdinal("ProductName")),
                        CompanyId = reader.GetGuid(reader.GetOrdinal("UtilityCompanyId")),
                        Company = null,
                        PublishedAt = reader.GetDateTime(reader.GetOrdinal("TimeStamp")),
                        Description = reader.IsDBNull(indexOfDescription) ? "" : reader.GetString(indexOfDescription),
                        IsCorrupt = !reader.IsDBNull(indexOfIsCorrupt) && reader.GetBoolean(indexOfIsCorrupt),
                        IsAvailable = !reader.GetBoolean(reader.GetOrdinal("IsNotAvailable")),
                        Graphic = null,
                        RatedVoltage = reader.GetDouble(reader.GetOrdinal("NominalVoltage")),
                        NumberOfCellsSerie = reader.GetDouble(reader.GetOrdinal("SerialCells")).ToInt(),
                        NumberOfCellsParallel = reader.GetDouble(reader.GetOrdinal("ParallelCells")).ToInt(),
                        InternalResistance = reader.GetDouble(reader.GetOrdinal("InternalResistance")),
                        Selfdischarge = reader.GetDouble(reader.GetOrdinal("SelfDischarge")),
                        LifeCycles20 = reader.IsDBNull(indexOfLifeCycles20) ? -1d : reader.GetDouble(indexOfLifeCycles20),
                        LifeCycles40 = reader.IsDBNull(indexOfLifeCycles40) ? -1d : reader.GetDouble(indexOfLifeCycles40),
                        LifeCycles60 = reader.IsDBNull(indexOfLifeCycles60) ? -1d : reader.GetDouble(indexOfLifeCycles60),
                        LifeCycles80 = reader.IsDBNull(indexOfLifeCycles80) ? -1d : reader.GetDouble(indexOfLifeCycles80),
                        Length = reader.GetDouble(reader.GetOrdinal("Length")),
                        Width = reader.GetDouble(reader.GetOrdinal("Width")),
                        Height = reader.GetDouble(reader.GetOrdinal("Height")),
                        Weight = reader.GetDouble(reader.GetOrdinal("Weight")),
                        BatteryType = BatteryTypeHelper.GetBatteryTypeFromConstruction(profileName)
                    };

                    // Capacity points are keyed on the battery Id, not its version, and each row
                    // adds one point with the Kapazitaet and Entladeleistung values in the order
                    // the query returns them.
                    using (var readerCapa = conn.ExecuteReader($@"SELECT 
                                                                      Kapazitaet,
                                                                      Entladeleistung
                                                                      FROM ProdCapacityNomBattery
                                                                      WHERE GuidRef=@guid", new { guid = battery.Id }))
                    {
                        while (readerCapa.Read())
                        {
                            var capacity = readerCapa.GetDouble(readerCapa.GetOrdinal("Kapazitaet"));
                            var voltage = readerCapa.GetDouble(readerCapa.GetOrdinal("Entladeleistung"));

                            battery.SetCapacityPoint(capacity, voltage);
                        }
                    }

                    // Kapazitaet from the product row, with -1 when it is null; it decides whether
                    // life cycles can be calculated.
                    var capMaxMin = reader.IsDBNull(indexOfCapacityAt100) ? -1d : reader.GetDouble(indexOfCapacityAt100);

                    // Calculation is only attempted when Kapazitaet is present and all four stored
                    // life cycles are missing. E.g. a row with Kapazitaet 100 and all four cycle
                    // columns null is calculated, while a row with only Zyklusz_US40_DOD60 filled
                    // keeps -1 in the other three.
                    if (capMaxMin != -1d
                        && battery.LifeCycles20 == -1d
                        && battery.LifeCycles40 == -1d
                        && battery.LifeCycles60 == -1d
                        && battery.LifeCycles80 == -1d)
                    {
                        // The battery type comes from the PowerOptimizerId column of the battery
                        // row, and isClosedLeadAcid is true only for a non-lithium type whose
                        // active material is Geschlossen.
                        var type = MapBatterieTyp(reader.GetInt32(indexOfPowerOptimizerId));
                        var activeMaterial = MapAktivmaterialTyp(profileName);
                        var isLithium = type.Equals(DefaultGuids.LithiumBattery);
                        var isClosedLeadAcid = !isLithium && activeMaterial.Equals(DefaultGuids.Geschlossen);

                        // A second gate: the calculator runs only when AreLifeCyclesValid reports
                        // the current values as invalid.
                        if (battery.AreLifeCyclesValid() == false)
                        {
                            var calculator = new BatteryLifeCyclesCalculator();
                            // The four -1 values and the stored capacity go into the preparation
                            // step, whose output becomes the LifeCycles of the calculation model.
                            var lifeCycles = calculator.PrepareLifeCyclesForCalculation(
                                battery.LifeCycles20,
                                battery.LifeCycles40,
                                battery.LifeCycles60,
                                battery.LifeCycles80,
                                capMaxMin,
                                isClosedLeadAcid,
                                isLithium);
                            var calculationModel = new PVBatterieCalculationModel
                            {
                                InternalResistance = battery.InternalResistance,
                                RatedVoltage = battery.RatedVoltage,
                                SelfDischarge = battery.Selfdischarge,
                                Type = type,
                                AktivMaterial = activeMaterial,
                                LifeCycles = lifeCycles
                            };
                            // Calculate fills calculationModel.LifeCycles in place; nothing is
                            // returned.
                            calculator.Calculate(calculationModel);

                            // The first four entries are read by position as the 20, 40, 60 and 80
                            // values, using each tuple's second item.
                            battery.LifeCycles20 = calculationModel.LifeCycles[0].Item2;
                            battery.LifeCycles40 = calculationModel.LifeCycles[1].Item2;
                            battery.LifeCycles60 = calculationModel.LifeCycles[2].Item2;
                            battery.LifeCycles80 = calculationModel.LifeCycles[3].Item2;
                        }
                    }

                    // Stamped after the life cycle step, just before the battery is added.
                    SetDbUserId(battery, userDefined);
                    result.Add(battery);
                }
            }

            return result;
        }

        /// <summary>
        /// Adds a renamed clone for each manufacturer entry of CompanyExample, then moves every
        /// CompanyPVSOL entry to CompanyExample and adds clones for those too. The first loop
        /// finishes before the second reassigns companies, so no entry is cloned twice. Clones are
        /// collected in toAdd and appended at the end because adding to the list while the lazy
        /// filter enumerates it would throw InvalidOperationException.
        /// </summary>
        private void SetNames(List<ProductsBattery> batteries)
        {
            var toAdd = new List<ProductsBattery>();

            foreach (var bs in UserDefinedDataFromUsers(batteries))
            {
                var newBs = UpdateName(bs);

                if (newBs != null)
                {
                    toAdd.Add(newBs);
                }
            }

            foreach (var bs in ReadOnlyDataFromUsers(batteries))
            {
                // The original is reassigned before cloning, so its clone carries CompanyExample
                // as well.
                SetCompanyPVSOL(bs);
                var newBs = UpdateName(bs);

                if (newBs != null)
                {
                    toAdd.Add(newBs);
                }
            }

            // Clones follow all originals in the list; each clone has the same Id as its original
            // and a Version one higher.
            batteries.AddRange(toAdd);
        }

        /// <summary>
        /// Returns null for entries for which IsManufacturerEntry is false. E.g. GetVoltage 12 and
        /// CapacityAt10 100 give "12 V 100 Ah ohne Laderegler / Lithium" for LithiumAndNotRegulated
        /// and "12 V 100 Ah mit Laderegler / Lithium" for LithiumAndRegulated. A lithium battery of
        /// any other type falls through to the lead-acid check and gets null unless IsLeadAcid is
        /// true.
        /// </summary>
        private ProductsBattery UpdateName(ProductsBattery bs)
        {
            if (bs.IsManufacturerEntry())
            {
                if (bs.IsLithium())
                {
                    if (bs.BatteryType == BatteryType.LithiumAndNotRegulated)
                    {
                        var bsClone = AsNewUserDefined(bs);
                        bsClone.Name = bsClone.GetVoltage().ToString(_usCulture) + " V " + bsClone.CapacityAt10.ToString(_usCulture) + " Ah ohne Laderegler / Lithium";

                        return bsClone;
                    }

                    if (bs.BatteryType == BatteryType.LithiumAndRegulated)
                    {
                        var bsClone = AsNewUserDefined(bs);
                        bsClone.Name = bsClone.GetVoltage().ToString(_usCulture) + " V " + bsClone.CapacityAt10.ToString(_usCulture) +
                                       " Ah mit Laderegler / Lithium";

                        return bsClone;
                    }
                }

                if (bs.IsLeadAcid())
                {
                    var bsClone = AsNewUserDefined(bs);
                    // LeadAcidVentedType gives "Geschlossen" and every other lead-acid type
                    // "Verschlossen", e.g. "12 V 200 Ah Blei Verschlossen".
                    var activeMaterial = bsClone.BatteryType == BatteryType.LeadAcidVentedType ? "Geschlossen" : "Verschlossen";

                    bsClone.Name = bsClone.GetVoltage().ToString(_usCulture) + " V " + bsClone.CapacityAt10.ToString(_usCulture) + " Ah Blei " + activeMaterial;

                    return bsClone;
                }
            }

            return null;
        }

        /// <summary>
        /// Read, rename, then attach companies. Renaming must come first because it moves
        /// CompanyPVSOL entries to CompanyExample, and CleanUpOtherCompanies removes CompanyPVSOL
        /// from the non-user-defined companies, so FetchSubElementsIfNeeded would otherwise fail to
        /// find it.
        /// </summary>
        public List<ProductsBattery> LoadBatteries(bool readOnlyUserDefined)
        {
            var bs = ReadBatteries(readOnlyUserDefined);
            SetNames(bs);
            FetchSubElementsIfNeeded(bs);

            return bs;
        }

        #endregion --- Battery ---

        #region --- BatterySystemOngrid ---

        /// <summary>
        /// Reads ProductType 106 rows and links each system to a battery from the passed list by
        /// matching both BatteryModuleId and BatteryModuleVersion. First throws
        /// InvalidOperationException when no battery matches, so the caller must pass every battery
        /// a system may reference.
        /// </summary>
        private List<ProductsBatterySystemOngrid> LoadBatterySystemsOngrid(List<ProductsBattery> batteries, bool userDefined)
        {
            var result = new List<ProductsBatterySystemOngrid>();
            var sql = GetSqlForProductsByUser(userDefined);
            var query = $@"SELECT * FROM Products " + sql + $@" AND ProductType = 106";

            using (var conn = new SqlCeConnection(_connectionString))
            using (var reader = conn.ExecuteReader(query))
            {
                while (reader.Read())
                {
                    var columnNames = new List<string>();
                    for (var i = 0; i < reader.FieldCount; i++)
                    {
                        columnNames.Add(reader.GetName(i));
                    }

                    // Efficiency at five load points, handed to SetEfficiencyPoints below in the
                    // order 5, 10, 25, 75, 100.
                    var efficiency100 = reader.GetDouble(reader.GetOrdinal("Efficiency100"));
                    var efficiency75 = reader.GetDouble(reader.GetOrdinal("Efficiency75"));
                    var efficiency25 = reader.GetDouble(reader.GetOrdinal("Efficiency25"));
                    var efficiency10 = reader.GetDouble(reader.GetOrdinal("Efficiency10"));
                    var efficiency5 = reader.GetDouble(reader.GetOrdinal("Efficiency5"));
                    // ParallelOperating is used twice: as NumberOfBatteryStrings and as the input
                    // to GetCountBatteriesPerString.
                    var batteriesPerInverter = reader.GetInt32(reader.GetOrdinal("ParallelOperating"));

                    var indexOfVersion = reader.GetOrdinal("Internal_Version");
                    var indexOfDescription = reader.GetOrdinal("Description");
                    var indexOfIsCorrupt = reader.GetOrdinal("IsCorrupt");
                    // A null InverterType gives Ac coupling; otherwise the integer is cast
                    // directly to BatSysCouplingType. The six Battlimit columns fill the SOC
                    // limits in order, the last one under the column name Battlimit6_.
                    var sys = new ProductsBatterySystemOngrid
                    {
                        Id = reader.GetGuid(reader.GetOrdinal("Guid")),
                        Version = reader.IsDBNull(indexOfVersion) ? 1 : reader.GetInt32(indexOfVersion),
                        Name = reader.GetString(reader.GetOrdinal("ProductName")),
                        CompanyId = reader.GetGuid(reader.GetOrdinal("UtilityCompanyId")),
                        Company = null,
                        PublishedAt = reader.GetDateTime(reader.GetOrdinal("TimeStamp")),
                        Description = reader.IsDBNull(indexOfDescription) ? "" : reader.GetString(indexOfDescription),
                        IsCorrupt = !reader.IsDBNull(indexOfIsCorrupt) && reader.GetBoolean(indexOfIsCorrupt),
                        IsAvailable = !reader.GetBoolean(reader.GetOrdinal("IsNotAvailable")),
                        Graphic = null,
                        NominalPower = reader.GetDouble(reader.GetOrdinal("InverterPower")),
                        MaxCharge = reader.GetDouble(reader.GetOrdinal("MaxQ_AC")),
                        MaxDischarge = reader.GetDouble(reader.GetOrdinal("MaxQ_DC")),
                        Coupling = reader.IsDBNull(reader.GetOrdinal("InverterType")) ? BatSysCouplingType.Ac : (BatSysCouplingType) reader.GetInt32(reader.GetOrdinal("InverterType")),
                        SocMin = reader.GetDouble(reader.GetOrdinal("Battlimit_1")),
                        SocBoostStart = reader.GetDouble(reader.GetOrdinal("Battlimit_2")),
                        SocBoostEnd = reader.GetDouble(reader.GetOrdinal("Battlimit_3")),
                        SocFloatStart = reader.GetDouble(reader.GetOrdinal("Battlimit_4")),
                        SocFullEnd = reader.GetDouble(reader.GetOrdinal("Battlimit_5")),
                        SocEqualEnd = reader.GetDouble(reader.GetOrdinal("Battlimit6_")),
                        BoostDuration = reader.GetDouble(reader.GetOrdinal("BoostDuration")),
                        DurationFull = reader.GetDouble(reader.GetOrdinal("FullDuration")),
                        DurationEqualisation = reader.GetDouble(reader.GetOrdinal("EqualisationDuration")),
                        CycleFull = reader.GetDouble(reader.GetOrdinal("Cycle1")),
                        CycleEqualisation = reader.GetDouble(reader.GetOrdinal("Cycle2")),
                        NumberOfBatteryStrings = reader.GetInt32(reader.GetOrdinal("ParallelOperating"))
                    };

                    // The battery must be resolved before GetCountBatteriesPerString, which is
                    // called on it.
                    sys.BatteryId = reader.GetGuid(reader.GetOrdinal("BatteryModuleId"));
                    sys.BatteryVersion = reader.GetInt32(reader.GetOrdinal("BatteryModuleVersion"));
                    // Id and version must both match, so a system pointing at a version that is
                    // not in the list fails here even if another version of the same battery is
                    // present.
                    sys.Battery = batteries.First(x => x.Id == sys.BatteryId && x.Version == sys.BatteryVersion);
                    sys.NumberOfBatteriesPerString = sys.Battery.GetCountBatteriesPerString(batteriesPerInverter);

                    sys.SetEfficiencyPoints(efficiency5, efficiency10, efficiency25, efficiency75, efficiency100);
                    // Stamped last, after the efficiency points are set.
                    SetDbUserId(sys, userDefined);
                    result.Add(sys);
                }
            }

            return result;
        }

        /// <summary>
        /// Same two-pass pattern as for batteries: CompanyExample entries are cloned first, then
        /// CompanyPVSOL entries are moved and cloned; clones are appended after both passes.
        /// </summary>
        private void SetNames(List<ProductsBatterySystemOngrid> batterySystemsOngrid)
        {
            var toAdd = new List<ProductsBatterySystemOngrid>();

            foreach (var bsOngrid in UserDefinedDataFromUsers(batterySystemsOngrid))
            {
                var newBsOngrid = UpdateName(bsOngrid);

                if (newBsOngrid != null)
                {
                    toAdd.Add(newBsOngrid);
                }
            }

            foreach (var bsOngrid in ReadOnlyDataFromUsers(batterySystemsOngrid))
            {
                SetCompanyPVSOL(bsOngrid);
                var newBsOngrid = UpdateName(bsOngrid);

                if (newBsOngrid != null)
                {
                    toAdd.Add(newBsOngrid);
                }
            }

            batterySystemsOngrid.AddRange(toAdd);
        }

        /// <summary>
        /// Every manufacturer entry gets a clone named from nominal power in kW and usable energy,
        /// e.g. NominalPower 5000 and GetUsableBatteryEnergy 7.5 give "5 kW 7.5 kWh"; other entries
        /// give null.
        /// </summary>
        private ProductsBatterySystemOngrid UpdateName(ProductsBatterySystemOngrid bsOngrid)
        {
            if (bsOngrid.IsManufacturerEntry())
            {
                var bsOngridClone = AsNewUserDefined(bsOngrid);
                bsOngridClone.Name = (bsOngridClone.NominalPower / 1000d).ToString(_usCulture) + " kW " + bsOngridClone.GetUsableBatteryEnergy().ToString(_usCulture) +
                                     " kWh";

                return bsOngridClone;
            }

            return null;
        }

        /// <summary>
        /// Non-user-defined batteries are always loaded, and user-defined batteries are added when
        /// user-defined systems are requested, so a user system can reference a battery from either
        /// set. LoadBatteries also renames those batteries and, when the switch is set, attaches
        /// their companies.
        /// </summary>
        public List<ProductsBatterySystemOngrid> LoadBatterySystemsOngrid(bool readOnlyUserDefined)
        {
            var batteries = LoadBatteries(readOnlyUserDefined: false);
            if (readOnlyUserDefined)
            {
                var userDefinedBatteries = LoadBatteries(readOnlyUserDefined: true);
                batteries.AddRange(userDefinedBatteries);
            }

            // The renamed battery clones are in the list too; a system still matches by the exact
            // version it stores.
            var ps = LoadBatterySystemsOngrid(batteries, readOnlyUserDefined);
            SetNames(ps);
            FetchSubElementsIfNeeded(ps);

            return ps;
        }

        #endregion --- BatterySystemOngrid ---

        #region --- CarAndStation ---

        /// <summary>
        /// Reads ProductType 104 rows and fills each object through three mapping helpers that go
        /// through GetValue, so null columns take defaults instead of throwing.
        /// </summary>
        private List<ProductsCarAndStation> ReadCarAndStations(bool readOnlyUserDefined)
        {
            var result = new List<ProductsCarAndStation>();
            var sql = GetSqlUserDefinedCondition(readOnlyUserDefined);
            // The filter is written as WHERE ProductType = 104 AND the UserDefined condition, so
            // it uses GetSqlUserDefinedCondition rather than the WHERE variant.
            var query = $@"SELECT * FROM Products WHERE ProductType = 104 AND " + sql;

            using (var conn = new SqlCeConnection(_connectionString))
            using (var reader = conn.ExecuteReader(query))
            {
                while (reader.Read())
                {
                    var pod = new ProductsCarAndStation();

                    // Each helper sets its own group of properties; the object is complete only
                    // after all three have run.
                    FetchAndMapDbEntryFields(reader, pod, readOnlyUserDefined);
                    FetchAndMapProductsBase(reader, pod);
                    FetchAndMapCarAndStation(reader, pod);

                    result.Add(pod);
                }
            }

            return result;
        }

        /// <summary>
        /// Unlike SetDbUserId, this writes DbUserId in both cases: the app instance id for
        /// user-defined rows, null otherwise. A null ProductName becomes an empty string and a null
        /// Internal_Version becomes 1, while Guid must be non-null.
        /// </summary>
        private void FetchAndMapDbEntryFields<T>(IDataReader reader, T dbEntryMinimal, bool readOnlyUserDefined) where T : DbEntryMinimal
        {
            dbEntryMinimal.Id = reader.GetGuid(reader.GetOrdinal("Guid"));
            dbEntryMinimal.Version = GetValue<int>(reader, "Internal_Version", 1);
            dbEntryMinimal.Name = GetValue(reader, "ProductName", string.Empty);
            dbEntryMinimal.DbUserId = readOnlyUserDefined ? AlsavexDBHelper.GetAppInstanceGuid() : null;
        }

        /// <summary>
        /// IsAvailable is always true here because IsNotAvailable is not read for this product
        /// kind; IsCorrupt is false when null, and the Company reference starts as null until
        /// FetchSubElementsIfNeeded runs.
        /// </summary>
        private void FetchAndMapProductsBase<T>(IDataReader reader, T productsBase) where T : ProductsBase
        {
            productsBase.CompanyId = reader.GetGuid(reader.GetOrdinal("UtilityCompanyId"));
            productsBase.Company = null;
            productsBase.PublishedAt = reader.GetDateTime(reader.GetOrdinal("TimeStamp"));
            productsBase.Description = GetValue(reader, "Description", string.Empty);
            productsBase.IsAvailable = true;
            productsBase.Graphic = null;
            productsBase.IsCorrupt = GetValue(reader, "IsCorrupt", false);
        }

        /// <summary>
        /// The three power columns are multiplied by 1000, e.g. DrivingMotorPowerInKw 80 gives
        /// MotorLeistung 80000; the other values are copied, with 0 or false for null columns.
        /// ChargeTechnique is cast directly to LadeTechnik, so a null column gives the enum value
        /// 0.
        /// </summary>
        private void FetchAndMapCarAndStation(IDataReader reader, ProductsCarAndStation carAndStation)
        {
            carAndStation.ReichweiteNefc = GetValue(reader, "EffectiveRangeInKm", 0d);
            carAndStation.AkkuKapazitaet = GetValue(reader, "ReservePower", 0d);
            carAndStation.VerbrauchInKwhPro100km = GetValue(reader, "ConsumptionInDcKwhPro100km", 0d);
            carAndStation.AnzahlSitzplaetze = GetValue(reader, "NumSeats", 0);
            carAndStation.MotorLeistung = GetValue(reader, "DrivingMotorPowerInKw", 0d) * 1000;
            carAndStation.Hoechstgeschwindigkeit = GetValue(reader, "MaxDrivingSpeedInKm_h", 0d);
            carAndStation.Leergewicht = GetValue(reader, "Kerbgewicht", 0d);
            carAndStation.Zuladung = GetValue(reader, "UsefulLoadInKg", 0d);
            carAndStation.LadeLeistung = GetValue(reader, "MaximumChargingPower", 0d) * 1000;
            carAndStation.EntLadeLeistung = GetValue(reader, "MaximumDischargingPower", 0d) * 1000;
            carAndStation.LadeTechnik = (LadeTechnik) GetValue(reader, "ChargeTechnique", 0);
            carAndStation.CanDischarge = GetValue(reader, "IsDischargeFunctionAvailable", false);
        }

        #region --- GetValue ---

        /// <summary>
        /// Returns defaultValue for a database null; otherwise the runtime type of defaultValue
        /// picks the typed getter, e.g. GetValue(reader, "NumSeats", 0) uses GetInt32. For a
        /// non-null column defaultValue must not be null, since GetType is called on it, and a type
        /// other than double, bool, int, Guid, string or DateTime throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private T GetValue<T>(IDataReader reader, string columnName, T defaultValue)
        {
            // GetOrdinal throws when the column name is not in the result, so a misspelled column
            // fails even when a default is given.
            var index = reader.GetOrdinal(columnName);

            if (reader.IsDBNull(index))
            {
                return defaultValue;
            }

            // The type test uses the default's runtime type rather than T, which for the types
            // handled here is the same.
            var type = defaultValue.GetType();

            if (type == typeof(double))
            {
                var d = reader.GetDouble(index);
                return Convert<T, double>(d);
            }

            if (type == typeof(bool))
            {
                var b = reader.GetBoolean(index);
                return Convert<T, bool>(b);
            }

            if (type == typeof(int))
            {
                var i = reader.GetInt32(index);
                return Convert<T, int>(i);
            }

            if (type == typeof(Guid))
            {
                var i = reader.GetGuid(index);
                return Convert<T, Guid>(i);
            }

            if (type == typeof(string))
            {
                var i = reader.GetString(index);
                return Convert<T, string>(i);
            }

            if (type == typeof(DateTime))
            {
                var i = reader.GetDateTime(index);
                return Convert<T, DateTime>(i);
            }

            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Boxes the value and passes it through System.Convert.ChangeType to type To; GetValue
        /// always calls it with To equal to the type it read, so the value comes back unchanged.
        /// </summary>
        private To Convert<To, TFrom>(TFrom value)
        {
            return (To) System.Convert.ChangeType(value, typeof(To));
        }

        #endregion --- GetValue ---

        /// <summary>
        /// Names a manufacturer entry from motor power in kW and battery capacity, e.g.
        /// MotorLeistung 80000 and AkkuKapazitaet 50 give "80 kW 50 kWh"; other entries give null.
        /// </summary>
        private ProductsCarAndStation UpdateName(ProductsCarAndStation bs)
        {
            if (bs.IsManufacturerEntry())
            {
                var bsClone = AsNewUserDefined(bs);
                bsClone.Name = (bsClone.MotorLeistung / 1000d).ToString(_usCulture) + " kW " + bsClone.AkkuKapazitaet.ToString(_usCulture) + " kWh";

                return bsClone;
            }

            return null;
        }

        /// <summary>
        /// Car and station entries are not renamed; only CompanyPVSOL entries are moved to
        /// CompanyExample before companies are attached.
        /// </summary>
        public List<ProductsCarAndStation> LoadCarAndStations(bool readOnlyUserDefined)
        {
            var bs = ReadCarAndStations(readOnlyUserDefined);
            SetCompanyPVSOL(bs);
            FetchSubElementsIfNeeded(bs);

            return bs;
        }

        #endregion --- CarAndStation ---

        #region --- BatteryInverterOffgrid ---

        /// <summary>
        /// Reads ProductType 102 rows and, for each inverter, its efficiency curve from
        /// ProdBatteryInverterOffGrid by GuidRef on the same connection.
        /// </summary>
        private List<ProductsBatteryInverterOffgrid> ReadBatteryInvertersOffgrid(bool readOnlyUserDefined)
        {
            var result = new List<ProductsBatteryInverterOffgrid>();
            var sql = GetSqlForProductsByUser(readOnlyUserDefined);
            var query = $@"SELECT * FROM Products " + sql + $@" AND ProductType = 102";

            using (var conn = new SqlCeConnection(_connectionString))
            using (var readerData = conn.ExecuteReader(query))
            {
                while (readerData.Read())
                {
                    var columnNames = new List<string>();
                    for (var i = 0; i < readerData.FieldCount; i++)
                    {
                        columnNames.Add(readerData.GetName(i));
                    }

                    var indexOfVersion = readerData.GetOrdinal("Internal_Version");
                    var indexOfDescription = readerData.GetOrdinal("Description");
                    var indexOfIsCorrupt = readerData.GetOrdinal("IsCorrupt");
                    // Version defaults to 1 and IsCorrupt to false for null columns; all AC,
                    // battery and parallel operation values must be non-null.
                    var invData = new ProductsBatteryInverterOffgrid
                    {
                        Id = readerData.GetGuid(readerData.GetOrdinal("Guid")),
                        Version = readerData.IsDBNull(indexOfVersion) ? 1 : readerData.GetInt32(indexOfVersion),
                        Name = readerData.GetString(readerData.GetOrdinal("ProductName")),
                        CompanyId = readerData.GetGuid(readerData.GetOrdinal("UtilityCompanyId")),
                        Company = null,
                        PublishedAt = readerData.GetDateTime(readerData.GetOrdinal("TimeStamp")),
                        Description = readerData.IsDBNull(indexOfDescription) ? "" : readerData.GetString(indexOfDescription),
                        IsCorrupt = !readerData.IsDBNull(indexOfIsCorrupt) && readerData.GetBoolean(indexOfIsCorrupt),
                        IsAvailable = !readerData.GetBoolean(readerData.GetOrdinal("IsNotAvailable")),
                        Graphic = null,
                        AC_RatedVoltage = readerData.GetDouble(readerData.GetOrdinal("RatedOutputVoltage")),
                        AC_RatedPower_25C = readerData.GetDouble(readerData.GetOrdinal("ContinuousOperationPower")),
                        AC_30MinPower = readerData.GetDouble(readerData.GetOrdinal("Contionus30MinPowerFactor08")),
                        AC_60MinPower = readerData.GetDouble(readerData.GetOrdinal("Contionus60MinPowerFactor08")),
                        AC_MaxGenCurrent = readerData.GetDouble(readerData.GetOrdinal("AllowableInputCurrent")),
                        Batt_RatedInputVoltage = readerData.GetDouble(readerData.GetOrdinal("NominalBatteryVoltage")),
                        Batt_MinInputVoltage = readerData.GetDouble(readerData.GetOrdinal("MinInputVoltage")),
                        Batt_MaxInputVoltage = readerData.GetDouble(readerData.GetOrdinal("MaxInputVoltage")),
                        Batt_MaxCurrent = readerData.GetDouble(readerData.GetOrdinal("MaxInputPower")),
                        Consumption_WithoutLoad = readerData.GetDouble(readerData.GetOrdinal("NoLoadLoss")),
                        Consumption_Standby = readerData.GetDouble(readerData.GetOrdinal("StandybyLoss")),
                        MaxNumberParallel1Phase = readerData.GetInt32(readerData.GetOrdinal("OperatingInParallel")),
                        MaxNumberParallel2Phase = readerData.GetInt32(readerData.GetOrdinal("OperatingInParallelSp")),
                        MaxNumberParallel3Phase = readerData.GetInt32(readerData.GetOrdinal("OperatingInParallelTp"))
                    };


                    // Keyed by load step; when a step repeats, the first efficiency read is kept,
                    // e.g. rows (50, 0.94) then (50, 0.95) keep 0.94.
                    var efficiencyCurveValues = new Dictionary<double, double>();

                    using (var readerEfficiency = conn.ExecuteReader($@"SELECT *
                                                                            FROM ProdBatteryInverterOffGrid
                                                                            WHERE GuidRef=@guid", new { guid = invData.Id }))
                    {
                        while (readerEfficiency.Read())
                        {
                            var percent = readerEfficiency.GetDouble(readerEfficiency.GetOrdinal("BatteryInverterOffGridStep"));
                            var eff = readerEfficiency.GetDouble(readerEfficiency.GetOrdinal("Efficiency"));

                            if (!efficiencyCurveValues.ContainsKey(percent))
                            {
                                efficiencyCurveValues.Add(percent, eff);
                            }
                        }
                    }
                    
                    // The whole curve is handed over at once after all its rows are read.
                    invData.SetEfficiencyCurveValues(efficiencyCurveValues);
                    
                    SetDbUserId(invData, readOnlyUserDefined);
                    result.Add(invData);
                }
            }

            return result;
        }

        /// <summary>
        /// As for cars and stations: no renaming, only the CompanyPVSOL reassignment, then optional
        /// company attachment.
        /// </summary>
        public List<ProductsBatteryInverterOffgrid> LoadBatteryInvertersOffgrid(bool readOnlyUserDefined)
        {
            var bs = ReadBatteryInvertersOffgrid(readOnlyUserDefined);
            SetCompanyPVSOL(bs);
            FetchSubElementsIfNeeded(bs);

            return bs;
        }

        #endregion

        #region --- Generator ---

        /// <summary>
        /// Reads ProductType 103 rows. Rated and peak power are multiplied by 1000 and rated
        /// current is rounded to two decimals, e.g. 21.7391 becomes 21.74. NumberOfPhases comes
        /// from the column named NumboerOfPhases.
        /// </summary>
        private List<ProductsGenerator> ReadGenerators(bool readOnlyUserDefined)
        {
            var result = new List<ProductsGenerator>();
            var sql = GetSqlForProductsByUser(readOnlyUserDefined);
            var query = $@"SELECT * FROM Products " + sql + $@" AND ProductType = 103";

            using (var conn = new SqlCeConnection(_connectionString))
            using (var reader = conn.ExecuteReader(query))
            {
                while (reader.Read())
                {
                    var indexOfVersion = reader.GetOrdinal("Internal_Version");
                    var indexOfDescription = reader.GetOrdinal("Description");
                    var indexOfIsCorrupt = reader.GetOrdinal("IsCorrupt");
                    // FuelConsumptionAt0 is set to 0 before the per-percent points from
                    // ProdGenFullLoad are added.
                    var gen = new ProductsGenerator
                    {
                        Id = reader.GetGuid(reader.GetOrdinal("Guid")),
                        Version = reader.IsDBNull(indexOfVersion) ? 1 : reader.GetInt32(indexOfVersion),
                        Name = reader.GetString(reader.GetOrdinal("ProductName")),
                        CompanyId = reader.GetGuid(reader.GetOrdinal("UtilityCompanyId")),
                        Company = null,
                        PublishedAt = reader.GetDateTime(reader.GetOrdinal("TimeStamp")),
                        Description = reader.IsDBNull(indexOfDescription) ? "" : reader.GetString(indexOfDescription),
                        IsCorrupt = !reader.IsDBNull(indexOfIsCorrupt) && reader.GetBoolean(indexOfIsCorrupt),
                        IsAvailable = !reader.GetBoolean(reader.GetOrdinal("IsNotAvailable")),
                        Graphic = null,
                        AC_RatedVoltage = reader.GetDouble(reader.GetOrdinal("RatedOutputVoltageAc")),
                        AC_RatedCurrent = Math.Round(reader.GetDouble(reader.GetOrdinal("RatedOutputCurrentAc")), 2),
                        AC_RatedPower = reader.GetDouble(reader.GetOrdinal("RatedPowerAc")) * 1000,
                        AC_MaxPower = reader.GetDouble(reader.GetOrdinal("PeakPowerAc")) * 1000,
                        NumberOfPhases = reader.GetInt32(reader.GetOrdinal("NumboerOfPhases")),
                        FuelConsumptionAt0 = 0
                    };


                    // Each ProdGenFullLoad row for this generator adds one fuel consumption point
                    // for its percent.
                    using (var readerFuelConsumption = conn.ExecuteReader($@"SELECT *
                                                                                 FROM ProdGenFullLoad
                                                                                 WHERE GuidRef=@guid", new { guid = gen.Id }))
                    {
                        while (readerFuelConsumption.Read())
                        {
                            var percent = readerFuelConsumption.GetDouble(readerFuelConsumption.GetOrdinal("Percent"));
                            var fuelConsumption = readerFuelConsumption.GetDouble(readerFuelConsumption.GetOrdinal("FuelConsumption"));

                            gen.SetFuelConsumption(percent, fuelConsumption);
                        }
                    }

                    SetDbUserId(gen, readOnlyUserDefined);
                    result.Add(gen);
                }
            }

            return result;
        }
        
        /// <summary>
        /// Same two-pass renaming as for batteries, collecting clones and appending them after both
        /// passes.
        /// </summary>
        private void SetNames(List<ProductsGenerator> generators)
        {
            var toAdd = new List<ProductsGenerator>();

            foreach (var generator in UserDefinedDataFromUsers(generators))
            {
                var newGen = UpdateName(generator);

                if (newGen != null)
                {
                    toAdd.Add(newGen);
                }
            }

            foreach (var generator in ReadOnlyDataFromUsers(generators))
            {
                SetCompanyPVSOL(generator);
                var newGen = UpdateName(generator);

                if (newGen != null)
                {
                    toAdd.Add(newGen);
                }
            }

            generators.AddRange(toAdd);
        }

        /// <summary>
        /// The voltage text is AC_RatedVoltage from ToInvString, replaced by "400" when
        /// NumberOfPhases is 3. E.g. AC_RatedPower 5000, voltage 230 and 1 phase give "5 kVA 230 V
        /// 1Ph"; with 3 phases the name is "5 kVA 400 V 3Ph".
        /// </summary>
        private ProductsGenerator UpdateName(ProductsGenerator generator)
        {
            if (generator.IsManufacturerEntry())
            {
                var bsClone = AsNewUserDefined(generator);

                var toBeRemoved = bsClone.AC_RatedVoltage.ToInvString();

                if (bsClone.NumberOfPhases == 3)
                {
                    toBeRemoved = "400";
                }

                bsClone.Name = string.Format("{0} kVA {1} V {2}Ph",
                    (bsClone.AC_RatedPower / 1000d).ToString(_usCulture),
                    toBeRemoved.ToString(_usCulture),
                    bsClone.NumberOfPhases);

                return bsClone;
            }

            return null;
        }

        /// <summary>
        /// Read, rename, attach companies, in the same order as for batteries.
        /// </summary>
        public List<ProductsGenerator> LoadGenerators(bool readOnlyUserDefined)
        {
            var gens = ReadGenerators(readOnlyUserDefined);
            SetNames(gens);
            FetchSubElementsIfNeeded(gens);

            return gens;
        }

        #endregion

        #region --- InverterPV ---

        /// <summary>
        /// Reads ProductType 100 rows; for each inverter it then reads MPP tracker rows from
        /// ProductsParamInvMppp and efficiency points from ProductsParamInverterEfficiency, both by
        /// Product_ID, on the same connection.
        /// </summary>
        private List<ProductsPVInverter> ReadPVInverters(bool readOnlyUserDefined)
        {
            var result = new List<ProductsPVInverter>();

            var sql = GetSqlForProductsByUser(readOnlyUserDefined);
            var query = $@"SELECT * FROM Products " + sql + $@" AND ProductType = 100";

            using (var conn = new SqlCeConnection(_connectionString))
            using (var reader = conn.ExecuteReader(query))
            {
                while (reader.Read())
                {
                    var indexOfVersion = reader.GetOrdinal("Internal_Version");
                    var indexOfDescription = reader.GetOrdinal("Description");
                    var indexOfIsCorrupt = reader.GetOrdinal("IsCorrupt");
                    // Power columns are multiplied by 1000, e.g. RatedPowerAc 5 gives
                    // AC_PowerRating 5000; DC_InputCount comes from a double column converted with
                    // ToInt.
                    var inv = new ProductsPVInverter
                    {
                        Id = reader.GetGuid(reader.GetOrdinal("Guid")),
                        Version = reader.IsDBNull(indexOfVersion) ? 1 : reader.GetInt32(indexOfVersion),
                        Name = reader.GetString(reader.GetOrdinal("ProductName")),
                        CompanyId = reader.GetGuid(reader.GetOrdinal("UtilityCompanyId")),
                        Company = null,
                        PublishedAt = reader.GetDateTime(reader.GetOrdinal("TimeStamp")),
                        Description = reader.IsDBNull(indexOfDescription) ? "" : reader.GetString(indexOfDescription),
                        IsCorrupt = !reader.IsDBNull(indexOfIsCorrupt) && reader.GetBoolean(indexOfIsCorrupt),
                        IsAvailable = !reader.GetBoolean(reader.GetOrdinal("IsNotAvailable")),
                        Graphic = null,
                        DC_PowerRating = reader.GetDouble(reader.GetOrdinal("RatedPowerDcmpp")) * 1000,
                        MaxDC_Power = reader.GetDouble(reader.GetOrdinal("MaximumPowerDcmpp")) * 1000,
                        NominalVoltageDC = reader.GetDouble(reader.GetOrdinal("MppVoltageRange")),
                        MaxInputVoltageDC = reader.GetDouble(reader.GetOrdinal("MaximumVoltageDc")),
                        MaxCurrentDC = reader.GetDouble(reader.GetOrdinal("MaximumInputCurrent")),
                        MaxShortCircuitCurrentDC = reader.GetDouble(reader.GetOrdinal("RatedOutputCurrentAc")),
                        DC_InputCount = reader.GetDouble(reader.GetOrdinal("NumberOfMppTrackers")).ToInt(),
                        AC_PowerRating = reader.GetDouble(reader.GetOrdinal("RatedPowerAc")) * 1000,
                        MaxAC_Power = reader.GetDouble(reader.GetOrdinal("MaximumPowerAc")) * 1000,
                        NumberOfPhases = reader.GetInt32(reader.GetOrdinal("NumboerOfPhases")),
                        WithTransformer = reader.GetBoolean(reader.GetOrdinal("IncludingTransformer")),
                        ChangeOfEtaDependentOnVoltage = reader.GetDouble(reader.GetOrdinal("EffizienzAbhaenigVon")),
                        FeedInFrom = reader.GetDouble(reader.GetOrdinal("StartOfFeedInPower")) * 1000,
                        StandbyConsumption = reader.GetDouble(reader.GetOrdinal("StandbyPower")) * 1000,
                        NightConsumption = reader.GetDouble(reader.GetOrdinal("NighttimePower")) * 1000,
                        MatchingEtaMPP20 = reader.GetDouble(reader.GetOrdinal("TypicalWorkingEfficiency")),
                        MatchingEtaMPP100 = reader.GetDouble(reader.GetOrdinal("DynamicEfficiencyEurope")),
                        ParallelOperating = reader.GetInt32(reader.GetOrdinal("ParallelOperating"))
                    };

                    // Tracker rows are collected first and sorted by OrderBy, so
                    // SetMppTrackerValues receives them in OrderBy order whatever order the query
                    // returns.
                    using (var readerMpp = conn.ExecuteReader($@"SELECT *
                                                                     FROM ProductsParamInvMppp
                                                                     WHERE Product_ID=@guid", new { guid = inv.Id }))
                    {
                        var list = new List<Tracker>();
                        
                        while (readerMpp.Read())
                        {
                            var epMax = readerMpp.GetDouble(readerMpp.GetOrdinal("Percent1"));
                            var upv = readerMpp.GetDouble(readerMpp.GetOrdinal("eta_Strom_1"));
                            var share = readerMpp.GetDouble(readerMpp.GetOrdinal("PowerShare"));
                            var ipv = readerMpp.GetDouble(readerMpp.GetOrdinal("eta_Watt_1"));
                            var orderBy = readerMpp.GetInt32(readerMpp.GetOrdinal("OrderBy"));

                            list.Add(new Tracker
                            {
                                Power = epMax,
                                EfficiencyVoltage = upv,
                                PowerShare = share,
                                EfficiencyCurrent = ipv,
                                OrderBy = orderBy
                            });
                        }
                        
                        // Sorting happens in memory on the collected list; equal OrderBy values
                        // keep the order the query returned them in.
                        foreach (var t in list.OrderBy(x => x.OrderBy))
                        {
                            inv.SetMppTrackerValues(t.Power, t.EfficiencyVoltage, t.EfficiencyCurrent, t.PowerShare);
                        }
                    }

                    // The three tracker maximum powers are multiplied by 1000 after the tracker
                    // loop has run, matching the other power values of this inverter.
                    inv.MPPT1_MaxPower *= 1000;
                    inv.MPPT2_MaxPower *= 1000;
                    inv.MPPT3_MaxPower *= 1000;

                    using (var readerEffPoints = conn.ExecuteReader($@"SELECT *
                                                                           FROM ProductsParamInverterEfficiency
                                                                           WHERE Product_ID=@guid", new { guid = inv.Id }))
                    {
                        // Each row adds one point of percent and inverter efficiency.
                        while (readerEffPoints.Read())
                        {
                            var power = readerEffPoints.GetDouble(readerEffPoints.GetOrdinal("Percent"));
                            var effInverter = readerEffPoints.GetDouble(readerEffPoints.GetOrdinal("Inverter"));

                            inv.SetInverterEfficiencyPoint(power, effInverter);
                        }
                    }

                    // Runs after all efficiency points are set, so it sees the complete set.
                    inv.CalculateInverterEfficiencyPoint75IfZero();
                    SetDbUserId(inv, readOnlyUserDefined);
                    result.Add(inv);
                }
            }

            return result;
        }

        /// <summary>
        /// Same two-pass renaming as for batteries.
        /// </summary>
        private void SetNames(List<ProductsPVInverter> inverters)
        {
            var toAdd = new List<ProductsPVInverter>();

            foreach (var inv in UserDefinedDataFromUsers(inverters))
            {
                var newInv = UpdateName(inv);

                if (newInv != null)
                {
                    toAdd.Add(newInv);
                }
            }

            foreach (var inv in ReadOnlyDataFromUsers(inverters))
            {
                SetCompanyPVSOL(inv);
                var newInv = UpdateName(inv);

                if (newInv != null)
                {
                    toAdd.Add(newInv);
                }
            }

            inverters.AddRange(toAdd);
        }

        /// <summary>
        /// E.g. 2 trackers and AC_PowerRating 5000 give "2x Tracker 5000 W"; string.Format uses the
        /// current culture here, not _usCulture.
        /// </summary>
        private ProductsPVInverter UpdateName(ProductsPVInverter bs)
        {
            if (bs.IsManufacturerEntry())
            {
                var bsClone = AsNewUserDefined(bs);
                bsClone.Name = string.Format("{0}x Tracker {1} W", bsClone.GetNrOfMPPTrackers(), bsClone.AC_PowerRating);

                return bsClone;
            }

            return null;
        }

        /// <summary>
        /// Read, rename, attach companies, as for the other renamed product kinds.
        /// </summary>
        public List<ProductsPVInverter> LoadPVInverters(bool readOnlyUserDefined)
        {
            var invs = ReadPVInverters(readOnlyUserDefined);
            SetNames(invs);
            FetchSubElementsIfNeeded(invs);

            return invs;
        }

        #endregion --- InverterPV ---

        #region --- PowerOptimizer ---

        /// <summary>
        /// Reads ProductType 105 rows; unlike the other product readers here, a null IsNotAvailable
        /// counts as available.
        /// </summary>
        private List<ProductsPowerOptimizer> ReadPowerOptimizers(bool readOnlyUserDefined)
        {
            var result = new List<ProductsPowerOptimizer>();
            var sql = GetSqlForProductsByUser(readOnlyUserDefined);
            var query = $@"SELECT * FROM Products " + sql + $@" AND ProductType = 105";

            using (var conn = new SqlCeConnection(_connectionString))
            using (var reader = conn.ExecuteReader(query))
            {
                while (reader.Read())
                {
                    var indexOfVersion = reader.GetOrdinal("Internal_Version");
                    var indexOfDescription = reader.GetOrdinal("Description");
                    var indexOfIsCorrupt = reader.GetOrdinal("IsCorrupt");
                    var indexOfIsNotAvailable = reader.GetOrdinal("IsNotAvailable");
                    // VocReduction is read from the MaxWeight column; the remaining values are
                    // copied from their columns, with OptimizerMode cast directly to
                    // PowerOptimizerMode.
                    var pODto = new ProductsPowerOptimizer
                    {
                        Id = reader.GetGuid(reader.GetOrdinal("Guid")),
                        Version = reader.IsDBNull(indexOfVersion) ? 1 : reader.GetInt32(indexOfVersion),
                        Name = reader.GetString(reader.GetOrdinal("ProductName")),
                        CompanyId = reader.GetGuid(reader.GetOrdinal("UtilityCompanyId")),
                        Company = null,
                        PublishedAt = reader.GetDateTime(reader.GetOrdinal("TimeStamp")),
                        Description = reader.IsDBNull(indexOfDescription) ? "" : reader.GetString(indexOfDescription),
                        IsCorrupt = !reader.IsDBNull(indexOfIsCorrupt) && reader.GetBoolean(indexOfIsCorrupt),
                        IsAvailable = reader.IsDBNull(indexOfIsNotAvailable) ? true : !reader.GetBoolean(indexOfIsNotAvailable),
                        Graphic = null,
                        ModuleIntegrated = reader.GetBoolean(reader.GetOrdinal("IsModuleIntegrated")),
                        PowerOptimizerMode = (PowerOptimizerMode) reader.GetInt32(reader.GetOrdinal("OptimizerMode")),
                        RatedDCOutputPower = reader.GetDouble(reader.GetOrdinal("RatedDCOutputPower")),
                        MaxInputCurrent = reader.GetDouble(reader.GetOrdinal("MaxInputCurrent")),
                        MaxInputVoltage = reader.GetDouble(reader.GetOrdinal("MaxInputVoltage")),
                        MaxOutputCurrent = reader.GetDouble(reader.GetOrdinal("MaxOutputCurrent")),
                        MaxOutputVoltage = reader.GetDouble(reader.GetOrdinal("MaxOutputVoltage")),
                        VocReduction = reader.GetDouble(reader.GetOrdinal("MaxWeight")),
                        U_MPP_Min = reader.GetDouble(reader.GetOrdinal("MinimumStringVoltageSiDevice")),
                        U_MPP_Max = reader.GetDouble(reader.GetOrdinal("MaximumStringVoltageSiDevice")),
                        MaxMismatch = reader.GetDouble(reader.GetOrdinal("MaxMismatch")),
                        ZalbeRaIndOP = reader.GetBoolean(reader.GetOrdinal("ZalbeRaIndividualOperationCalculation")),
                        ZalbeRaMaxOutputCurrentAtThirdPartyInverter = reader.GetDouble(reader.GetOrdinal("ZalbeRaAMaxSumBatteryThirdInverter"))
                    };

                    // EfficiencyCurvePoints holds bytes that StreamHelper.GetString turns into
                    // JSON for a list of InvEfficiencyPoint; a null column fails the byte[] cast
                    // with InvalidCastException. The list and the value 0.93 go to
                    // SetEfficiencyPoints.
                    var effCurve = JsonConvert.DeserializeObject<List<InvEfficiencyPoint>>(StreamHelper.GetString((byte[]) reader.GetValue(reader.GetOrdinal("EfficiencyCurvePoints"))));
                    pODto.SetEfficiencyPoints(effCurve, 0.93);
                    SetDbUserId(pODto, readOnlyUserDefined);
                    result.Add(pODto);
                }
            }

            return result;
        }

        /// <summary>
        /// No renaming; CompanyPVSOL entries are moved to CompanyExample, then companies are
        /// attached when the switch is set.
        /// </summary>
        public List<ProductsPowerOptimizer> LoadPowerOptimizers(bool readOnlyUserDefined)
        {
            var bs = ReadPowerOptimizers(readOnlyUserDefined);
            SetCompanyPVSOL(bs);
            FetchSubElementsIfNeeded(bs);

            return bs;
        }

        #endregion

        #region --- PVModule ---

        /// <summary>
        /// Reads ProductType 107 rows and links each module to a power optimizer from the passed
        /// list.
        /// </summary>
        private List<ProductsPVModule> LoadPVModules(List<ProductsPowerOptimizer> powerOptimizers, bool readOnlyUserDefined)
        {
            var result = new List<ProductsPVModule>();

            var sql = GetSqlForProductsByUser(readOnlyUserDefined);
            var query = $@"SELECT * FROM Products " + sql + $@" AND ProductType = 107";

            using (var conn = new SqlCeConnection(_connectionString))
            using (var reader = conn.ExecuteReader(query))
            {
                while (reader.Read())
                {
                    var indexOfVersion = reader.GetOrdinal("Internal_Version");
                    var indexOfDescription = reader.GetOrdinal("Description");
                    var indexOfIsCorrupt = reader.GetOrdinal("IsCorrupt");
                    var indexOfPowerOptimizerId = reader.GetOrdinal("PowerOptimizerId");
                    var indexOfWidthOfFrame = reader.GetOrdinal("WidthOfFrame");
                    var indexOfBifacialityFactor = reader.GetOrdinal("BifacialityFactor");
                    // IsHalfCellModule is always false. WidthOfFrame defaults to 0, and
                    // BifacialityFactor and PowerOptimizerId to null, when their columns are null.
                    // Height is read from the column named Hight.
                    var pVDto = new ProductsPVModule
                    {
                        Id = reader.GetGuid(reader.GetOrdinal("Guid")),
                        Version = reader.IsDBNull(indexOfVersion) ? 1 : reader.GetInt32(indexOfVersion),
                        Name = reader.GetString(reader.GetOrdinal("ProductName")),
                        CompanyId = reader.GetGuid(reader.GetOrdinal("UtilityCompanyId")),
                        Company = null,
                        PublishedAt = reader.GetDateTime(reader.GetOrdinal("TimeStamp")),
                        Description = reader.IsDBNull(indexOfDescription) ? "" : reader.GetString(indexOfDescription),
                        IsCorrupt = !reader.IsDBNull(indexOfIsCorrupt) && reader.GetBoolean(indexOfIsCorrupt),
                        IsAvailable = !reader.GetBoolean(reader.GetOrdinal("IsNotAvailable")),
                        Graphic = null,
                        CellType = CellTypeHelper.MapCellTypePosition(reader.GetInt32(reader.GetOrdinal("ProductClass"))),
                        OnlyTransformerInverter = reader.GetBoolean(reader.GetOrdinal("IsOnlyTransformerInverter")),
                        CellCount = reader.GetInt32(reader.GetOrdinal("OfTotalCellsModule")),
                        DiodeCount = reader.GetInt32(reader.GetOrdinal("NumberOfDiodes")),
                        IsHalfCellModule = false,
                        PowerOptimizerId = !reader.IsDBNull(indexOfPowerOptimizerId) ? reader.GetGuid(indexOfPowerOptimizerId) : (Guid?) null,
                        StandardCellConnection = reader.GetBoolean(reader.GetOrdinal("StandardizationCellConnect")),
                        Width = reader.GetDouble(reader.GetOrdinal("Width")),
                        Height = reader.GetDouble(reader.GetOrdinal("Hight")),
                        DepthOfPanel = reader.GetDouble(reader.GetOrdinal("Depth")),
                        WidthOfFrame = reader.IsDBNull(indexOfWidthOfFrame) ? 0d : reader.GetDouble(indexOfWidthOfFrame),
                        Weight = reader.GetDouble(reader.GetOrdinal("Weight")),
                        SpecifiedOutputPower = reader.GetDouble(reader.GetOrdinal("NomPowerStc")),
                        MPP_Voltage = reader.GetDouble(reader.GetOrdinal("MppVoltage")),
                        MPP_Current = reader.GetDouble(reader.GetOrdinal("MppCurrent")),
                        OpenCircuitVoltage = reader.GetDouble(reader.GetOrdinal("OpenCircuitVoltage")),
                        ShortCircuitCurrent = reader.GetDouble(reader.GetOrdinal("ShortCircuitCurrent")),
                        IncreaseU0 = reader.GetDouble(reader.GetOrdinal("IncreaseU0")),
                        StandardPartLoadOperation = reader.GetBoolean(reader.GetOrdinal("StandardPartLoadOperation")),
                        G2 = reader.GetDouble(reader.GetOrdinal("G2")),
                        Umpp2 = reader.GetDouble(reader.GetOrdinal("Umpp2")),
                        Impp2 = reader.GetDouble(reader.GetOrdinal("Impp2")),
                        Uoc2 = reader.GetDouble(reader.GetOrdinal("Uoc2")),
                        Isc2 = reader.GetDouble(reader.GetOrdinal("Isc2")),
                        VoltageCoefficient = reader.GetDouble(reader.GetOrdinal("VoltageCoefficient")),
                        CurrentCoefficient = reader.GetDouble(reader.GetOrdinal("CurrentCoefficient")),
                        OutputpowerCoefficient = reader.GetDouble(reader.GetOrdinal("OutputpowerCoefficient")),
                        IAM = reader.GetDouble(reader.GetOrdinal("FactorX")),
                        MaxSysVoltage = reader.GetDouble(reader.GetOrdinal("MaximumSystemVoltage")),
                        BifacialityFactor = !reader.IsDBNull(indexOfBifacialityFactor) ? reader.GetDouble(indexOfBifacialityFactor) : (double?) null
                    };

                    // A null or Guid.Empty optimizer id means no optimizer. Otherwise, among
                    // optimizers with that Id the highest Version is linked, e.g. versions 1 and 2
                    // in the list link version 2; First throws InvalidOperationException when none
                    // matches.
                    if (pVDto.PowerOptimizerId != null && pVDto.PowerOptimizerId != Guid.Empty)
                    {
                        var powerOptimizer = powerOptimizers
                            .Where(x => x.Id == pVDto.PowerOptimizerId)
                            .OrderByDescending(x => x.Version)
                            .First();
                        pVDto.PowerOptimizerVersion = powerOptimizer.Version;
                        pVDto.PowerOptimizer = powerOptimizer;
                    }
                    else
                    {
                        pVDto.PowerOptimizer = null;
                        pVDto.PowerOptimizerId = null;
                        pVDto.PowerOptimizerVersion = null;
                    }

                    SetDbUserId(pVDto, readOnlyUserDefined);
                    result.Add(pVDto);
                }
            }

            return result;
        }

        /// <summary>
        /// Same two-pass renaming as for batteries.
        /// </summary>
        private void SetNames(List<ProductsPVModule> modules)
        {
            var toAdd = new List<ProductsPVModule>();

            foreach (var mod in UserDefinedDataFromUsers(modules))
            {
                var newMod = UpdateName(mod);

                if (newMod != null)
                {
                    toAdd.Add(newMod);
                }
            }

            foreach (var mod in ReadOnlyDataFromUsers(modules))
            {
                SetCompanyPVSOL(mod);
                var newMod = UpdateName(mod);

                if (newMod != null)
                {
                    toAdd.Add(newMod);
                }
            }

            modules.AddRange(toAdd);
        }

        /// <summary>
        /// E.g. SpecifiedOutputPower 300 gives "300 " followed by the cell type's display name,
        /// with " Bifacial" appended only when BifacialityFactor is set and above 0; a factor of 0
        /// adds nothing. The power is formatted with the current culture.
        /// </summary>
        private ProductsPVModule UpdateName(ProductsPVModule bs)
        {
            if (bs.IsManufacturerEntry())
            {
                var bsClone = AsNewUserDefined(bs);
                bsClone.Name = string.Format("{0} {1}", bsClone.SpecifiedOutputPower, bsClone.CellType.GetDisplayName());

                if (bsClone.BifacialityFactor != null)
                {
                    if (bsClone.BifacialityFactor.Value > 0)
                    {
                        bsClone.Name = bsClone.Name + " Bifacial";
                    }
                }

                return bsClone;
            }

            return null;
        }

        /// <summary>
        /// Non-user-defined optimizers are always loaded and user-defined ones added only for
        /// user-defined modules, so a user module can link an optimizer from either set.
        /// LoadPowerOptimizers also attaches companies to them when the switch is set.
        /// </summary>
        public List<ProductsPVModule> LoadPVModules(bool readOnlyUserDefined)
        {
            var powerOptimizers = LoadPowerOptimizers(readOnlyUserDefined: false);
            if (readOnlyUserDefined)
            {
                var userDefinedPowerOptimizers = LoadPowerOptimizers(readOnlyUserDefined: true);
                powerOptimizers.AddRange(userDefinedPowerOptimizers);
            }

            var result = LoadPVModules(powerOptimizers, readOnlyUserDefined);
            SetNames(result);
            FetchSubElementsIfNeeded(result);

            return result;
        }

        #endregion --- PV-Modul ---

        #region --- Tariffs ---

        /// <summary>
        /// Reads StromPreise rows matching the flag. Version is always 1, and each nullable column
        /// maps to null, false or a default instead of failing.
        /// </summary>
        private List<Tariff> ReadTariffs(bool userDefined)
        {
            var tariffs = new List<Tariff>();
            var sql = GetSqlUserDefinedCondition(userDefined);
            var query = @"SELECT *
                          FROM StromPreise AS t
                          WHERE " + sql;
            
            using (var conn = new SqlCeConnection(_connectionString))
            using (var readerTariff = conn.ExecuteReader(query))
            {
                // Counts rows without FirmaGuidRef within this call; only one is allowed per call.
                var anyCompanyMissingId = 0;

                while (readerTariff.Read())
                {
                    // IsAvailable is true when IsNotAvailable is null or false; ThresholdType_1
                    // defaults to VorhalteMessung.None; HtNtJson keeps the raw bytes. The minimum
                    // price unit comes from the column named MinimumPricUnitId.
                    var tariff = new Tariff
                    {
                        Id = readerTariff.GetGuid(readerTariff.GetOrdinal("StromPreiseID")),
                        Version = 1,
                        Name = readerTariff.GetString(readerTariff.GetOrdinal("Tarifname")),
                        PublishedAt = readerTariff.GetDateTime(readerTariff.GetOrdinal("ChangeDate")),
                        IsAvailable = readerTariff.IsDBNull(readerTariff.GetOrdinal("IsNotAvailable")) || !readerTariff.GetBoolean(readerTariff.GetOrdinal("IsNotAvailable")),
                        CountryId = readerTariff.GetGuid(readerTariff.GetOrdinal("SelectedLocaleID")),
                        City = readerTariff.GetString(readerTariff.GetOrdinal("Region")),
                        PayoutDuration = readerTariff.GetInt32(readerTariff.GetOrdinal("Abschlagszahlung")),
                        ValidFrom = readerTariff.GetDateTime(readerTariff.GetOrdinal("ValidFrom")),

                        Zoning = !readerTariff.IsDBNull(readerTariff.GetOrdinal("Zoning")) && readerTariff.GetBoolean(readerTariff.GetOrdinal("Zoning")),
                        IsDemandTariff = readerTariff.GetBoolean(readerTariff.GetOrdinal("IsDemandTariff")),
                        TypeOfCustomer = readerTariff.GetInt32(readerTariff.GetOrdinal("TypeCustomer")),
                        InstallationType = readerTariff.IsDBNull(readerTariff.GetOrdinal("InstallationType")) ? null : readerTariff.GetString(readerTariff.GetOrdinal("InstallationType")),
                        IsNetMetering = !readerTariff.IsDBNull(readerTariff.GetOrdinal("IsNetMetering")) && readerTariff.GetBoolean(readerTariff.GetOrdinal("IsNetMetering")),
                        PeriodicDuration = readerTariff.IsDBNull(readerTariff.GetOrdinal("PeriodicDuration")) ? null : readerTariff.GetString(readerTariff.GetOrdinal("PeriodicDuration")),
                        SaldoRollover = !readerTariff.IsDBNull(readerTariff.GetOrdinal("SaldoRollover")) && readerTariff.GetBoolean(readerTariff.GetOrdinal("SaldoRollover")),

                        ThresholdType_1 = readerTariff.IsDBNull(readerTariff.GetOrdinal("ThresholdType_1")) ? VorhalteMessung.None : readerTariff.GetString(readerTariff.GetOrdinal("ThresholdType_1")),
                        ThresholdValue_1 = !readerTariff.IsDBNull(readerTariff.GetOrdinal("ThresholdValue_1")) ? readerTariff.GetDouble(readerTariff.GetOrdinal("ThresholdValue_1")) : (double?) null,

                        HtNtJson = readerTariff.IsDBNull(readerTariff.GetOrdinal("HtNtJson")) ? null : (byte[]) readerTariff.GetValue(readerTariff.GetOrdinal("HtNtJson")),
                        MinimumPrice = !readerTariff.IsDBNull(readerTariff.GetOrdinal("MinimumPrice")) ? readerTariff.GetDouble(readerTariff.GetOrdinal("MinimumPrice")) : (double?) null,
                        MinimumPriceUnitId = !readerTariff.IsDBNull(readerTariff.GetOrdinal("MinimumPricUnitId")) ? readerTariff.GetInt32(readerTariff.GetOrdinal("MinimumPricUnitId")) : (int?) null
                    };

                    // A tariff without a company is given CompanyExample and the name
                    // "Investoren-Vergleich". A second such row in the same call throws, e.g. rows
                    // A and B both without FirmaGuidRef fail at B, and no tariffs are returned.
                    if (readerTariff.IsDBNull(readerTariff.GetOrdinal("FirmaGuidRef")))
                    {
                        tariff.CompanyId = DefaultGuids.CompanyExample;
                        tariff.Name = "Investoren-Vergleich";
                        anyCompanyMissingId++;

                        if (anyCompanyMissingId > 1)
                        {
                            throw new Exception("More than one tariff without a company.");
                        }
                    }
                    else
                    {
                        tariff.CompanyId = readerTariff.GetGuid(readerTariff.GetOrdinal("FirmaGuidRef"));
                    }

                    // Stamped after the company is settled, as for products.
                    SetDbUserId(tariff, userDefined);
                    tariffs.Add(tariff);
                }
            }

            return tariffs;
        }

        /// <summary>
        /// Reads every DbpTariffConcept row with no UserDefined filter; each is tied to its tariff
        /// by StromPreiseGuidRef with TariffVersion 1. A null IsExpense reads as false and a null
        /// ConceptUnit as an empty string.
        /// </summary>
        private List<TariffConcept> ReadTariffConcepts()
        {
            var tariffConcepts = new List<TariffConcept>();

            const string sqlTariffConcept =
                @"SELECT 
                  c.DbpTariffConceptId,
                  c.StromPreiseGuidRef,
                  c.TariffConcept,
                  c.IsExpense,
                  c.ConceptUnit
                  FROM DbpTariffConcept AS c";

            using (var conn = new SqlCeConnection(_connectionString))
            using (var readerTariffConcept = conn.ExecuteReader(sqlTariffConcept))
            {
                while (readerTariffConcept.Read())
                {
                    var tariffConcept = new TariffConcept
                    {
                        Id = readerTariffConcept.GetGuid(readerTariffConcept.GetOrdinal("DbpTariffConceptId")),
                        TariffId = readerTariffConcept.GetGuid(readerTariffConcept.GetOrdinal("StromPreiseGuidRef")),
                        TariffVersion = 1,
                        Concept = readerTariffConcept.GetInt32(readerTariffConcept.GetOrdinal("TariffConcept")),
                        IsExpense = !readerTariffConcept.IsDBNull(readerTariffConcept.GetOrdinal("IsExpense")) &&
                                    readerTariffConcept.GetBoolean(readerTariffConcept.GetOrdinal("IsExpense")),
                        TariffUnit = readerTariffConcept.IsDBNull(readerTariffConcept.GetOrdinal("ConceptUnit"))
                            ? ""
                            : readerTariffConcept.GetString(readerTariffConcept.GetOrdinal("ConceptUnit"))
                    };

                    tariffConcepts.Add(tariffConcept);
                }
            }

            return tariffConcepts;
        }

        /// <summary>
        /// Reads every DbpGraphicsValue row with no filter; each points to its concept by
        /// DbpTariffConceptId.
        /// </summary>
        private List<TariffRangeValue> ReadRangeValues()
        {
            var rangeValues = new List<TariffRangeValue>();

            const string sqlRangeValue =
                @"SELECT 
                  g.DbpGraphicsValueId,
                  g.DbpTariffConceptId,
                  g.Range,
                  g.ValueKey,
                  g.ValueValue
                  FROM DbpGraphicsValue AS g";

            using (var conn = new SqlCeConnection(_connectionString))
            using (var readerRangeValue = conn.ExecuteReader(sqlRangeValue))
            {
                while (readerRangeValue.Read())
                {
                    var rangeValue = new TariffRangeValue
                    {
                        Id = (readerRangeValue.GetGuid(readerRangeValue.GetOrdinal("DbpGraphicsValueId"))),
                        TariffConceptId = readerRangeValue.GetGuid(readerRangeValue.GetOrdinal("DbpTariffConceptId")),
                        Range = readerRangeValue.GetDouble(readerRangeValue.GetOrdinal("Range")),
                        Key = readerRangeValue.GetDouble(readerRangeValue.GetOrdinal("ValueKey")),
                        Value = readerRangeValue.GetDouble(readerRangeValue.GetOrdinal("ValueValue"))
                    };

                    rangeValues.Add(rangeValue);
                }
            }

            return rangeValues;
        }

        /// <summary>
        /// Tariff overload: both the utility company and CompanyPVSOL are moved to CompanyExample,
        /// since CleanUpOtherCompanies removes both from the non-user-defined companies that
        /// LoadTariffs later looks up.
        /// </summary>
        private void SetCompanyPVSOL(List<Tariff> tariffs)
        {
            var invests = tariffs.Where(c => c.CompanyId.Equals(_utilityPVSOLId)
                                             || c.CompanyId.Equals(DefaultGuids.CompanyPVSOL));

            foreach (var tariff in invests)
            {
                tariff.CompanyId = DefaultGuids.CompanyExample;
            }
        }

        /// <summary>
        /// Company reassignment runs before the early return, so both paths return the same
        /// CompanyId values; without sub-elements the tariffs come back with no concepts and no
        /// Company.
        /// </summary>
        public List<Tariff> LoadTariffs(bool readOnlyUserDefined)
        {
            var ts = ReadTariffs(readOnlyUserDefined);
            SetCompanyPVSOL(ts);

            if (LoadDbEntriesWithSubElements == false)
            {
                return ts;
            }

            // All concepts and range values are read once and matched in memory, so each tariff
            // costs no extra query. Concepts are matched by tariff Id alone, and the same concept
            // lists are read whether user-defined or other tariffs are loaded.
            var tConcepts = ReadTariffConcepts();
            var tRangeValues = ReadRangeValues();

            foreach (var t in ts)
            {
               var tariffConcepts = tConcepts.Where(x => x.TariffId == t.Id).ToList();

               // An empty filter result is swapped for a fresh empty list, so every tariff ends up
               // with a non-null TariffConcepts.
               if (tariffConcepts.Any() == false)
               {
                   tariffConcepts = new List<TariffConcept>();
               }

                foreach (var tariffConcept in tariffConcepts)
                {
                    // A range value belongs to the concept whose Id equals its TariffConceptId; a
                    // concept without values gets an empty list.
                    tariffConcept.TariffRangeValues = tRangeValues.Where(x => x.TariffConceptId == tariffConcept.Id).ToList();

                }

                t.TariffConcepts = tariffConcepts;
                // First throws InvalidOperationException when the tariff's company is not cached,
                // which is why SetCompanyPVSOL must run before this loop.
                t.Company = GetAndCacheCompanies().First(x => x.Id == t.CompanyId);
            }

            return ts;
        }

        #endregion--- Tariffs ---

        /// <summary>
        /// Returns all tariff concepts without linking them: TariffRangeValues is not filled here.
        /// </summary>
        public List<TariffConcept> LoadTariffConcepts()
        {
            return ReadTariffConcepts();
        }

        /// <summary>
        /// Returns every range value, not grouped by concept.
        /// </summary>
        public List<TariffRangeValue> LoadRangeValues()
        {
            return ReadRangeValues();
        }

        /// <summary>
        /// Holds one MPP tracker row so the rows can be sorted by OrderBy before they are handed to
        /// the inverter.
        /// </summary>
        private class Tracker
        {
            public int OrderBy;
            public double Power;
            public double EfficiencyVoltage;
            public double PowerShare;
            public double EfficiencyCurrent;
        }
    }
}
