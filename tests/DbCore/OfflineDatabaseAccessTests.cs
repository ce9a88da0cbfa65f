using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using BravoMex.PV.Calculation.Services;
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
    /// shipped schema and sample rows (025_BravoMex/Data/Databases/ProductDatabase.sql).
    /// </summary>
    public class OfflineDatabaseAccessTests : IDisposable
    {
        private static readonly DateTime MaintenanceEnd = new DateTime(2030, 1, 1);
        private readonly string _file = Path.Combine(Path.GetTempPath(), "products_" + Guid.NewGuid().ToString("N") + ".sdf");

        public OfflineDatabaseAccessTests()
        {
            string connectionString = string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), _file);
            new SqlCeEngine(connectionString).CreateDatabase();
            using (var connection = new SqlCeConnection(connectionString))
            {
                connection.Open();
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

            var modules = db.GetDbEntriesInLatestVersion<ProductsPVModule>(null, null, DatabaseAccessFlags.IncludeFlags.SubCompany);

            Assert.Equal(new[] { "SP-330P", "SP-400M" }, modules.Select(m => m.Name).OrderBy(n => n));
            Assert.All(modules, m => Assert.Equal("Sample Solar", m.Company.Name));
        }

        [Fact]
        public void ProductsOfCompany_AreThoseOfThatCompanyOnly()
        {
            var db = new OfflineDatabaseAccess(MaintenanceEnd, _file);
            Guid solar = db.GetDbEntriesInLatestVersion<Company>(null).Single(c => c.Name == "Sample Solar").Id;
            Guid storage = db.GetDbEntriesInLatestVersion<Company>(null).Single(c => c.Name == "Sample Storage").Id;

            Assert.Equal(2, db.GetProductsOfCompanyInLatestVersion<ProductsPVModule>(solar, null).Count);
            Assert.Empty(db.GetProductsOfCompanyInLatestVersion<ProductsPVModule>(storage, null));
        }

        [Fact]
        public void CompaniesOfAProductType_AreThoseOfTheGivenIdsOnly()
        {
            var db = new OfflineDatabaseAccess(MaintenanceEnd, _file);
            Guid storage = db.GetDbEntriesInLatestVersion<Company>(null).Single(c => c.Name == "Sample Storage").Id;

            Assert.Empty(db.GetCompaniesInLatestVersionMinimal<ProductsPVInverter>(null, new List<Guid> { storage }));
        }

        [Fact]
        public void EntriesModifiedAfterTheMaintenanceEnd_AreLeftOut()
        {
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
            var system = new OfflineDatabaseAccess(MaintenanceEnd, _file).GetDbEntriesInLatestVersion<ProductsBatterySystemOngrid>(null).Single();
            system.Battery = new ProductsBattery { BatteryType = BatteryType.LithiumIonsLithiumIronPhosphate, RatedVoltage = 3.2, NumberOfCellsSerie = 16, CapacityAt10 = 100 };
            var calculator = new BatterySystemCalculator();

            Assert.InRange(calculator.CalculateBatteryEnergyInKwh(system), 0.1, calculator.CalculateEnergyC10(system));
        }

        [Fact]
        public void ADatabaseOfAnotherMajorVersion_IsRefused()
        {
            using (var connection = new SqlCeConnection(string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), _file)))
            {
                connection.Open();
                new SqlCeCommand("UPDATE DatabaseVersion SET MajorVersion = 3", connection).ExecuteNonQuery();
            }

            Assert.Throws<DatabaseUnauthorizedAccessException>(() => new OfflineDatabaseAccess(MaintenanceEnd, _file));
        }
    }
}
