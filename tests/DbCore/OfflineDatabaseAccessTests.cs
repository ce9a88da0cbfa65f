/*
 * Tests reads from the offline product database on a fresh file built for each test from the
 * schema script. The constructor creates an empty database at a unique temporary path and runs the
 * whole script on it as one command. FindSchema locates that script by climbing up from the test
 * binaries' folder. Most tests open the file with OfflineDatabaseAccess and MaintenanceEnd, some
 * after changing rows or the version row directly. The import tests add tables in the older layout
 * to the same file and read them with OldDatabaseImportService.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.DB;
using BravoMex.PV.DB.Core.Exceptions;
using BravoMex.PV.DB.Core.OfflineDatabase;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using QuareTix.PV.DB;
using Xunit;
using DatabaseAccessFlags = BravoMex.PV.ProjectModel.Enums.DatabaseAccessFlags;

namespace BravoMex.PV.Tests.DbCore
{
    /// <summary>
    /// The offline product database (023) read through the SQL CE stand-in, on a file made from the
    /// shipped schema and sample rows (025_BravoMex/Data/Databases/ProductDatabase.sql). The access
    /// keeps its caches in statics, so the classes that open it share a collection.
    /// </summary>
    [Collection("Offline database")]
    public class OfflineDatabaseAccessTests : IDisposable
    {
        /// <summary>
        /// An end this late lets the sample rows through. The test with an earlier end shows that
        /// modules changed after it are left out.
        /// </summary>
        private static readonly DateTime MaintenanceEnd = new DateTime(2030, 1, 1);
        /// <summary>
        /// A unique name gives CreateDatabase a path nothing exists at yet, and keeps tests from
        /// sharing a file.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), "products_" + Guid.NewGuid().ToString("N") + ".sdf");

        public OfflineDatabaseAccessTests()
        {
            string connectionString = string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), _file);
            new SqlCeEngine(connectionString).CreateDatabase();
            using (var connection = new SqlCeConnection(connectionString))
            {
                connection.Open();
                // The whole script, schema and sample rows together, goes through one command text
                // on the open connection.
                new SqlCeCommand(File.ReadAllText(FindSchema()), connection).ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            File.Delete(_file);
        }

        private static string FindSchema()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Climbs one parent folder at a time from the base directory until a folder holding
            // the script's relative path is found.
            while (!File.Exists(Path.Combine(dir.FullName, "025_BravoMex", "Data", "Databases", "ProductDatabase.sql")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, "025_BravoMex", "Data", "Databases", "ProductDatabase.sql");
        }

        [Fact]
        public void LatestProducts_AreReadWithTheirCompany()
        {
            var db = new OfflineDatabaseAccess(MaintenanceEnd, _file);

            // The SubCompany include flag is what fills each module's Company, which the second
            // assertion reads.
            var modules = db.GetDbEntriesInLatestVersion<ProductsPVModule>(null, null, DatabaseAccessFlags.IncludeFlags.SubCompany);

            // The names are sorted in the test, so the assertion does not depend on the order the
            // access returns.
            Assert.Equal(new[] { "SP-330P", "SP-400M" }, modules.Select(m => m.Name).OrderBy(n => n));
            Assert.All(modules, m => Assert.Equal("Sample Solar", m.Company.Name));
        }

        [Fact]
        public void ProductsOfCompany_AreThoseOfThatCompanyOnly()
        {
            var db = new OfflineDatabaseAccess(MaintenanceEnd, _file);
            // Company ids are looked up by name here rather than written into the test.
            Guid solar = db.GetDbEntriesInLatestVersion<Company>(null).Single(c => c.Name == "Sample Solar").Id;
            Guid storage = db.GetDbEntriesInLatestVersion<Company>(null).Single(c => c.Name == "Sample Storage").Id;

            Assert.Equal(2, db.GetProductsOfCompanyInLatestVersion<ProductsPVModule>(solar, null).Count);
            // A company with no modules yields an empty list, not null.
            Assert.Empty(db.GetProductsOfCompanyInLatestVersion<ProductsPVModule>(storage, null));
        }

        /// <summary>
        /// The fast selection asks for a company's products ordered by name ignoring case, which the
        /// access serves as "order by Name": the names compare ignoring case, as in SQL CE's default
        /// collation.
        /// </summary>
        [Fact]
        public void ProductsOfCompany_AreOrderedByNameIgnoringCase()
        {
            using (var connection = new SqlCeConnection(string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), _file)))
            {
                connection.Open();
                // Lowercasing one name splits the two orders. Ordinal comparison puts "SP-400M"
                // first, because 'S' sorts before 's'. Ignoring case compares "sp-330p" with
                // "sp-400m", and '3' before '4' puts "sp-330P" first.
                new SqlCeCommand("UPDATE Product_PVModule SET Name = 'sp-330P' WHERE Name = 'SP-330P'", connection).ExecuteNonQuery();
            }
            var db = new OfflineDatabaseAccess(MaintenanceEnd, _file);

            // This is the id of the company that owns both sample modules, as the two expected
            // names show.
            var modules = db.GetProductsOfCompanyInLatestVersionMinimal<ProductsPVModule>(new Guid("c8096ce1-ae9c-4b7c-9b7c-bd037726d65b"), null,
                orderFlags: DatabaseAccessFlags.OrderFlags.OrderByImportWithNameCaseInsensitive);

            Assert.Equal(new[] { "sp-330P", "SP-400M" }, modules.Select(m => m.Name));
        }

        [Fact]
        public void CompaniesOfAProductType_AreThoseOfTheGivenIdsOnly()
        {
            var db = new OfflineDatabaseAccess(MaintenanceEnd, _file);
            Guid storage = db.GetDbEntriesInLatestVersion<Company>(null).Single(c => c.Name == "Sample Storage").Id;

            // Even with a company id given, only companies that make inverters are returned; the
            // storage company makes none, so the list is empty.
            Assert.Empty(db.GetCompaniesInLatestVersionMinimal<ProductsPVInverter>(null, new List<Guid> { storage }));
        }

        [Fact]
        public void EntriesModifiedAfterTheMaintenanceEnd_AreLeftOut()
        {
            // An end earlier than the sample rows' change dates hides every module.
            var db = new OfflineDatabaseAccess(new DateTime(2019, 1, 1), _file);

            Assert.Empty(db.GetDbEntriesInLatestVersion<ProductsPVModule>(null));
        }

        /// <summary>
        /// The shipped battery system's state-of-charge limits are read as fractions (002
        /// BatterySystemCalculator: usable energy = C10 energy x (SocBoostEnd - SocMin)). Its battery
        /// is given here, as the battery's columns are hidden strings.
        /// </summary>
        [Fact]
        public void ShippedBatterySystem_UsableEnergyIsAPartOfItsC10Energy()
        {
            // Single requires exactly one on-grid battery system in the sample rows.
            var system = new OfflineDatabaseAccess(MaintenanceEnd, _file).GetDbEntriesInLatestVersion<ProductsBatterySystemOngrid>(null).Single();
            // The battery is set here from the values below, since it is not read from the file.
            system.Battery = new ProductsBattery { BatteryType = BatteryType.LithiumIonsLithiumIronPhosphate, RatedVoltage = 3.2, NumberOfCellsSerie = 16, CapacityAt10 = 100 };
            var calculator = new BatterySystemCalculator();

            // Usable energy must be positive and at most the C10 energy. By the formula above,
            // limits read as percentages would make SocBoostEnd minus SocMin larger than 1 and
            // push the result past the upper bound.
            Assert.InRange(calculator.CalculateBatteryEnergyInKwh(system), 0.1, calculator.CalculateEnergyC10(system));
        }

        /// <summary>
        /// An older program's tariff table (StromPreise) read by 028's OldDatabaseImportService: a
        /// tariff not marked as unavailable is available, as the products are.
        /// </summary>
        [Fact]
        public void AnOldDatabasesTariffNotMarkedUnavailable_IsImportedAsAvailable()
        {
            using (var connection = new SqlCeConnection(string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), _file)))
            {
                connection.Open();
                // The table in the older layout goes into the same file, which
                // OldDatabaseImportService opens by path. Columns the insert leaves out stay NULL.
                new SqlCeCommand("CREATE TABLE StromPreise (StromPreiseID uniqueidentifier, Tarifname nvarchar(100), ChangeDate datetime, IsNotAvailable bit, SelectedLocaleID uniqueidentifier, Region nvarchar(100), Abschlagszahlung int, ValidFrom datetime, Zoning bit, IsDemandTariff bit, TypeCustomer int, InstallationType nvarchar(50), IsNetMetering bit, PeriodicDuration nvarchar(50), SaldoRollover bit, ThresholdType_1 nvarchar(50), ThresholdValue_1 float, HtNtJson image, MinimumPrice float, MinimumPricUnitId int, FirmaGuidRef uniqueidentifier, UserDefined bit)", connection).ExecuteNonQuery();
                // IsNotAvailable is 0, so the tariff is not marked unavailable and must come back
                // with IsAvailable true.
                var insert = new SqlCeCommand("INSERT INTO StromPreise (StromPreiseID, Tarifname, ChangeDate, IsNotAvailable, SelectedLocaleID, Region, Abschlagszahlung, ValidFrom, IsDemandTariff, TypeCustomer, FirmaGuidRef, UserDefined) VALUES (@id, 'Haushalt', @at, 0, @country, 'Berlin', 12, @at, 0, 1, @company, 0)", connection);
                insert.Parameters.AddWithValue("@id", Guid.NewGuid());
                insert.Parameters.AddWithValue("@at", new DateTime(2020, 1, 1));
                insert.Parameters.AddWithValue("@country", Guid.NewGuid());
                insert.Parameters.AddWithValue("@company", Guid.NewGuid());
                insert.ExecuteNonQuery();
            }

            Assert.True(new OldDatabaseImportService(_file).LoadTariffs(false).Single().IsAvailable);
        }

        /// <summary>
        /// An older program's battery (Products, type 101) read by 028's OldDatabaseImportService:
        /// each ProdCapacityNomBattery row gives the capacity (Kapazitaet, Ah) at its discharge time
        /// (Entladeleistung, h), as the project file reader sets them.
        /// </summary>
        [Fact]
        public void AnOldDatabasesBattery_TakesEachCapacityAtItsDischargeTime()
        {
            Guid id = Guid.NewGuid();
            using (var connection = new SqlCeConnection(string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), _file)))
            {
                connection.Open();
                // The insert below fills this table by position, so the order of these columns
                // decides which value lands where.
                new SqlCeCommand("CREATE TABLE Products (Guid uniqueidentifier, ProductType int, UserDefined bit, Internal_Version int, ProductName nvarchar(100), UtilityCompanyId uniqueidentifier, TimeStamp datetime, Description nvarchar(100), IsCorrupt bit, IsNotAvailable bit, PowerOptimizerId int, ProductClass int, Kapazitaet float, Zyklusz_US20_DOD80 float, Zyklusz_US40_DOD60 float, Zyklusz_US60_DOD40 float, Zyklusz_US80_DOD20 float, NominalVoltage float, SerialCells float, ParallelCells float, InternalResistance float, SelfDischarge float, Length float, Width float, Height float, Weight float)", connection).ExecuteNonQuery();
                new SqlCeCommand("CREATE TABLE ProdCapacityNomBattery (GuidRef uniqueidentifier, Kapazitaet float, Entladeleistung float)", connection).ExecuteNonQuery();
                // Products.Kapazitaet is NULL in this row. The 56.2 can therefore only come from
                // the ProdCapacityNomBattery row, whose Entladeleistung is 10.
                var insert = new SqlCeCommand("INSERT INTO Products VALUES (@id, 101, 0, 1, 'Block', @company, @at, NULL, 0, 0, 1, 1, NULL, 3000, 2000, 1000, 500, 2, 6, 1, 0.01, 3, 0.3, 0.2, 0.2, 30); INSERT INTO ProdCapacityNomBattery VALUES (@id, 56.2, 10)", connection);
                insert.Parameters.AddWithValue("@id", id);
                insert.Parameters.AddWithValue("@company", Guid.NewGuid());
                insert.Parameters.AddWithValue("@at", new DateTime(2020, 1, 1));
                insert.ExecuteNonQuery();
            }

            // CapacityAt10 is taken from the capacity row with discharge time 10, giving 56.2.
            Assert.Equal(56.2, new OldDatabaseImportService(_file).LoadBatteries(false).Single().CapacityAt10);
        }

        /// <summary>
        /// An older program's PV inverter (Products, type 100): its tracker count is a float column,
        /// its parallel operation the int column ParallelOperating, as the battery systems read it.
        /// </summary>
        [Fact]
        public void AnOldDatabasesInverter_TakesItsParallelOperationFromItsOwnColumn()
        {
            using (var connection = new SqlCeConnection(string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), _file)))
            {
                connection.Open();
                new SqlCeCommand("CREATE TABLE Products (Guid uniqueidentifier, ProductType int, UserDefined bit, Internal_Version int, ProductName nvarchar(100), UtilityCompanyId uniqueidentifier, TimeStamp datetime, Description nvarchar(100), IsCorrupt bit, IsNotAvailable bit, RatedPowerDcmpp float, MaximumPowerDcmpp float, MppVoltageRange float, MaximumVoltageDc float, MaximumInputCurrent float, RatedOutputCurrentAc float, NumberOfMppTrackers float, RatedPowerAc float, MaximumPowerAc float, NumboerOfPhases int, IncludingTransformer bit, EffizienzAbhaenigVon float, StartOfFeedInPower float, StandbyPower float, NighttimePower float, TypicalWorkingEfficiency float, DynamicEfficiencyEurope float, ParallelOperating int)", connection).ExecuteNonQuery();
                // This table and the efficiency table are created empty; the insert puts no rows
                // into either.
                new SqlCeCommand("CREATE TABLE ProductsParamInvMppp (Product_ID uniqueidentifier, Percent1 float, eta_Strom_1 float, PowerShare float, eta_Watt_1 float, OrderBy int)", connection).ExecuteNonQuery();
                new SqlCeCommand("CREATE TABLE ProductsParamInverterEfficiency (Product_ID uniqueidentifier, Percent float, Inverter float)", connection).ExecuteNonQuery();
                // By position, NumberOfMppTrackers gets 2 as a float and the final column
                // ParallelOperating gets 1. These are the two values checked below.
                var insert = new SqlCeCommand("INSERT INTO Products VALUES (@id, 100, 0, 1, 'WR 5000', @company, @at, NULL, 0, 0, 5.1, 5.5, 600, 1000, 22, 25, 2, 5, 5, 3, 0, 0, 0.01, 0.005, 0.001, 0.96, 0.97, 1)", connection);
                insert.Parameters.AddWithValue("@id", Guid.NewGuid());
                insert.Parameters.AddWithValue("@company", Guid.NewGuid());
                insert.Parameters.AddWithValue("@at", new DateTime(2020, 1, 1));
                insert.ExecuteNonQuery();
            }

            var inverter = new OldDatabaseImportService(_file).LoadPVInverters(false).First();
            // DC_InputCount is 2.0, from the float tracker column, and ParallelOperating is 1,
            // from its own int column.
            Assert.Equal((2.0, 1), (inverter.DC_InputCount, inverter.ParallelOperating));
        }

        [Fact]
        public void ADatabaseOfAnotherMajorVersion_IsRefused()
        {
            using (var connection = new SqlCeConnection(string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), _file)))
            {
                connection.Open();
                // Only the major version changes, so the file is otherwise the same valid sample
                // database.
                new SqlCeCommand("UPDATE DatabaseVersion SET MajorVersion = 3", connection).ExecuteNonQuery();
            }

            // The refusal happens in the constructor, before any read, and it throws
            // DatabaseUnauthorizedAccessException.
            Assert.Throws<DatabaseUnauthorizedAccessException>(() => new OfflineDatabaseAccess(MaintenanceEnd, _file));
        }
    }
}
