using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.GUI;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Tests.Project;
using QuareTix.PV.Contracts;
using QuareTix.PV.DB;
using QuareTix.PV.Main.DB;
using Xunit;
using Database = BravoMex.PV.Main.Controller.Database;
using ProgramManagement = BravoMex.PV.Main.ProgramManagement.ProgramManagement;

namespace BravoMex.PV.Tests.DbCore
{
    /// <summary>
    /// The tariff list (025's TariffListPresenter in 018's FormTariffList) with a tariff the project
    /// selected, built here (the database's tariff readers name their columns by hidden strings).
    /// </summary>
    [Collection("Project")]
    public class ReadersAndTariffListTests
    {
        [Fact]
        public void TariffList_ShowsAProjectTariffByNameAndId_AndMarksItAsFavourite()
        {
            var favourites = ProgramManagement.Ini.Db.FavoriteTariffsPerTariffType[TariffType.Production];
            Guid id = Guid.NewGuid();
            try
            {
                WithProjectTariff(country => new ProductionTariff { Id = id, Version = 1, Name = "Sample feed-in", CountryId = country, IsAvailable = true }, (tariff, form) =>
                {
                    var presenter = new TariffListPresenter<ProductionTariff>(form, new DbListableItemPresenterConfiguration());
                    presenter.Initialize(tariff.Id, tariff.Version);
                    form.Show(); // selects the tariff's row by its id and colours the rows

                    form.ViewModel.AddTariffToFavoritesCommand.Execute(null);

                    DataRow row = form.ViewModel.TariffsDataTable.Rows.Cast<DataRow>().Single();
                    Assert.Equal("Sample feed-in", row["Name"]);
                    Assert.Equal(tariff.Id, row[TariffListViewModel.IdKey]);
                    Assert.True((bool)row[TariffListViewModel.IsFavoriteKey]);
                    Assert.True((bool)row[TariffListViewModel.IsReadOnlyKey]); // known only from the project
                });
            }
            finally
            {
                favourites.Remove(id);
            }
        }

        /// <summary>
        /// The demand tariff list shows a tariff's customer type by its name.
        /// </summary>
        [Fact]
        public void DemandTariffListShowsTheCustomerTypeByName()
        {
            WithProjectTariff(country => new DemandTariff { Id = Guid.NewGuid(), Version = 1, Name = "Business", CountryId = country, IsAvailable = true, TypeOfCustomer = (int)BravoMex.PV.Models.OldModels.TypeOfCostumer.Commercial }, (tariff, form) =>
            {
                new TariffListPresenter<DemandTariff>(form, new DbListableItemPresenterConfiguration()).Initialize(tariff.Id, tariff.Version);

                Assert.Equal(BravoMex.PV.Models.Extensions.EnumExtensions.GetDisplayName(BravoMex.PV.Models.OldModels.TypeOfCostumer.Commercial), form.ViewModel.TariffsDataTable.Rows[0]["TypeOfCustomer"]);
            });
        }

        /// <summary>
        /// The tariff list opened on the project's tariff of another country than the site's shows
        /// that tariff's country and the tariff.
        /// </summary>
        [Fact]
        public void TariffListOpensOnTheCountryOfTheProjectsTariff()
        {
            var austria = new Country { Id = Guid.NewGuid(), Name = "Austria", IsoCode = "AUT", IsoCode2 = "AT" };
            WithProjectTariff(site => new ProductionTariff { Id = Guid.NewGuid(), Version = 1, Name = "Foreign feed-in", CountryId = austria.Id, Country = austria, IsAvailable = true }, (tariff, form) =>
            {
                new TariffListPresenter<ProductionTariff>(form, new DbListableItemPresenterConfiguration()).Initialize(tariff.Id, tariff.Version);

                Assert.Equal(tariff.CountryId, form.ViewModel.SelectedCountryId);
                Assert.Equal("Foreign feed-in", form.ViewModel.TariffsDataTable.Rows.Cast<DataRow>().Single()["Name"]);
            });
        }

        /// <summary>
        /// Runs a test on the tariff list with a new project whose tariff (made for the site's
        /// country) is known only from the project, on a copy of the product database without tariffs.
        /// </summary>
        private static void WithProjectTariff(Func<Guid, Tariff> makeTariff, Action<Tariff, FormTariffList> test)
        {
            Tariff tariff = null;
            object shippedDb = ControllerField.GetValue(null);
            string dbFile = Path.Combine(Path.GetTempPath(), "tariffs_" + Guid.NewGuid().ToString("N") + ".sdf");
            try
            {
                var model = ProjectFileTests.NewProject();
                UseProductDatabaseWithoutTariffs(dbFile);
                tariff = makeTariff(Database.Controller.GetCountries().First(c => c.IsoCode == model.MeteoModel.Data.ClimateLocationModel.Data.Country).Id);
                GetDbEntriesService.AddTariffSelectedInCurrentProject(tariff);
                using (var form = new FormTariffList())
                {
                    test(tariff, form);
                }
            }
            finally
            {
                GetDbEntriesService.TariffsSelectedInCurrentProject.Remove(tariff);
                QuareTix.PV.Main.ProjectController.PMC = null;
                ControllerField.SetValue(null, shippedDb);
                File.Delete(dbFile);
            }
        }

        /// <summary>
        /// A German feed-in tariff (its country's ISO code from the database, DEU, handed on by
        /// TariffMapper) pays until 31 December of its last year.
        /// </summary>
        [Fact]
        public void GermanFeedInTariffPaysUntilTheEndOfItsLastYear()
        {
            var country = Database.Controller.GetCountries().First(c => c.IsoCode == "DEU");
            var tariff = new ProductionTariff { Id = Guid.NewGuid(), Version = 1, Name = "Feed-in", CountryId = country.Id, PayoutDuration = 20, PublishedAt = new DateTime(2020, 1, 1) };
            tariff.Country = Database.Controller.GetCountry(tariff.CountryId);

            var model = BravoMex.PV.Main.ProjectManagement.Economy.TariffMapper.MapTariffToOldTariffModel(tariff);
            model.InUseFrom = new DateTime(2021, 5, 15);

            Assert.Equal(new DateTime(2041, 12, 31), model.InUseUntil);
        }

        /// <summary>
        /// The tariff list opened on the project's tariff in its second row keeps that tariff (id and
        /// version) chosen, also after sorting by a column (its layout sorts on a header click):
        /// binding the rows and sorting make a row current without selecting it (the grid stand-in
        /// reported that row as selected, so the list switched to the other tariff, which OK took).
        /// </summary>
        [Fact]
        public void TariffListKeepsTheProjectsTariffChosenWhenOpenedAndSorted()
        {
            Tariff newer = null;
            try
            {
                WithProjectTariff(country => new ProductionTariff { Id = Guid.NewGuid(), Version = 2, Name = "Older", CountryId = country, IsAvailable = true, ValidFrom = new DateTime(2021, 1, 1) }, (older, form) =>
                {
                    newer = new ProductionTariff { Id = Guid.NewGuid(), Version = 1, Name = "Newer", CountryId = older.CountryId, IsAvailable = true, ValidFrom = new DateTime(2023, 1, 1) };
                    QuareTix.PV.Main.Serialization.Load.DatabaseEntries.ProductionTariffs.Add((ProductionTariff)newer); // the project's other tariff, listed first
                    new TariffListPresenter<ProductionTariff>(form, new DbListableItemPresenterConfiguration()).Initialize(older.Id, older.Version);
                    form.Show();
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(FormTariffList).GetField("m_utgTariffList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    Assert.Equal(older.Id, ((DataRowView)grid.Rows[1].ListObject)["Id"]);
                    Assert.Equal((older.Id, older.Version), (form.ViewModel.SelectedTariffId, form.ViewModel.SelectedTariffVersion));

                    grid.Sort(grid.Columns["Name"], System.ComponentModel.ListSortDirection.Descending); // "Older" moves to the first row

                    Assert.Equal((older.Id, older.Version), (form.ViewModel.SelectedTariffId, form.ViewModel.SelectedTariffVersion));
                    Assert.Equal(older.Id, ((DataRowView)grid.ActiveRow.ListObject)["Id"]);
                });
            }
            finally
            {
                QuareTix.PV.Main.Serialization.Load.DatabaseEntries.ProductionTariffs.Remove((ProductionTariff)newer);
            }
        }

        private static readonly FieldInfo ControllerField = typeof(Database).GetField("_controller", BindingFlags.Static | BindingFlags.NonPublic);

        /// <summary>
        /// A copy of the shipped product database without its tariffs, so the list holds only the
        /// tariff built in the test.
        /// </summary>
        private static void UseProductDatabaseWithoutTariffs(string file)
        {
            File.Copy(ProgramManagement.Paths.PvsolOfflineDbConfigFilePath, file);
            using (var connection = new SqlCeConnection(string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), file)))
            {
                connection.Open();
                new SqlCeCommand("DELETE FROM Tariff", connection).ExecuteNonQuery();
            }
            ControllerField.SetValue(null, Activator.CreateInstance(ControllerField.FieldType, BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { new DateTime(2030, 1, 1), "http://localhost/", file, null }, null));
        }
    }

    /// <summary>
    /// The offline product database's readers (023) on a file made from the shipped schema and
    /// sample rows (025_BravoMex/Data/Databases/ProductDatabase.sql).
    /// </summary>
    [Collection("Offline database")]
    public class OfflineReadersTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), "readers_" + Guid.NewGuid().ToString("N") + ".sdf");

        public OfflineReadersTests()
        {
            string connectionString = string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), _file);
            new SqlCeEngine(connectionString).CreateDatabase();
            using (var connection = new SqlCeConnection(connectionString))
            {
                connection.Open();
                new SqlCeCommand(File.ReadAllText(Schema()), connection).ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            File.Delete(_file);
        }

        private static string Schema()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "025_BravoMex", "Data", "Databases", "ProductDatabase.sql")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "025_BravoMex", "Data", "Databases", "ProductDatabase.sql");
        }

        [Fact]
        public void CompaniesOfAProductType_AreListedOnceInTheirLatestVersion()
        {
            using (var connection = new SqlCeConnection(string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), _file)))
            {
                connection.Open();
                new SqlCeCommand("INSERT INTO DbEntry (Id, Version, Modified, Obsolete) VALUES ('c8096ce1-ae9c-4b7c-9b7c-bd037726d65b', 2, '2021-01-01 00:00:00', 0);" +
                                 "INSERT INTO Company (Id, Version, Name) VALUES ('c8096ce1-ae9c-4b7c-9b7c-bd037726d65b', 2, 'Sample Solar Renamed')", connection).ExecuteNonQuery();
            }
            var db = new BravoMex.PV.DB.Core.OfflineDatabase.OfflineDatabaseAccess(new DateTime(2030, 1, 1), _file);

            Assert.Equal(new[] { "Sample Solar Renamed" }, db.GetCompaniesInLatestVersionMinimal<ProductsPVModule>(null).Select(c => c.Name));
        }
    }
}
