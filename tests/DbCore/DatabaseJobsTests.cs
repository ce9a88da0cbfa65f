using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml.Linq;
using BravoMex.PV.DB;
using BravoMex.PV.DB.Core.Exceptions;
using BravoMex.PV.Main;
using BravoMex.PV.Main.ProgramManagement.Internal.Ini;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Tests.Project;
using Newtonsoft.Json.Linq;
using QuareTix.PV.Main;
using QuareTix.PV.Main.DB;
using QuareTix.PV.Main.Serialization;
using Xunit;
using Database = BravoMex.PV.Main.Controller.Database;
using ProgramManagement = BravoMex.PV.Main.ProgramManagement.ProgramManagement;
using Res = BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.Tests.DbCore
{
    /// <summary>
    /// Jobs of the database parts no other test reached: the wiring table's favourites, the
    /// inverter page's last-selected inverters, saving a user's own product, the thermal page's
    /// warm-water profile and the products of an older project file. The products in the database
    /// are the shipped sample rows (025_BravoMex/Data/Databases/ProductDatabase.sql).
    /// </summary>
    [Collection("Project")]
    public class DatabaseJobsTests
    {
        private static readonly Guid SampleSolar = Guid.Parse("c8096ce1-ae9c-4b7c-9b7c-bd037726d65b");
        private static readonly Guid Si5000 = Guid.Parse("2eb31ff2-e8a1-4ada-b7b8-892c5cd17d62");
        private static readonly Guid Si10000 = Guid.Parse("44444444-4444-4444-0000-000000000002");
        private static readonly Guid Si3000 = Guid.Parse("44444444-4444-4444-0000-000000000003");

        /// <summary>
        /// With "only favourites" (DatabaseWrapper, as 018's ucVerschaltungsTabelle calls it), the
        /// wiring table lists of a maker only its inverters marked as favourites.
        /// </summary>
        [Fact]
        public void WiringTableWithOnlyFavourites_ListsOnlyTheFavouriteInvertersOfAMaker()
        {
            try
            {
                var areas = ProjectFileTests.NewProject().PvGeneratorModel.Data.ModuleAreaList;
                ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType.Inverter].Products[Si3000] = SampleSolar;

                var inverters = new DatabaseWrapper().GetInvertersByCompanyIdAndFilter(SampleSolar, true, areas);

                Assert.Equal(new[] { "SI-3000" }, inverters.Select(item => item.Name));
            }
            finally
            {
                ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType.Inverter].Products.Remove(Si3000);
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The inverter page's automatic wiring (DatabaseWrapper.AllInverters, as 018's ucInverters
        /// calls it) takes those of the last-selected inverters that suit the generator: for 13
        /// modules of 400 W (5.2 kWp, rated AC power at most 5.2 / 0.9 kW with the default minimum
        /// dimensioning factor of 90 %) the 5 kW inverter, not the 10 kW one.
        /// </summary>
        [Fact]
        public void AutomaticWiring_TakesTheLastSelectedInvertersThatSuitTheGenerator()
        {
            try
            {
                var areas = ProjectFileTests.NewProject().PvGeneratorModel.Data.ModuleAreaList;
                areas[0].Data.ModulanzahlDirekteEingabe.Value = 13;
                var lastSelected = ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters;
                lastSelected.Clear();
                lastSelected.Add(new LastSelectedProduct { Id = Si5000, Version = 1, CompanyId = SampleSolar });
                lastSelected.Add(new LastSelectedProduct { Id = Si10000, Version = 1, CompanyId = SampleSolar });

                var inverters = new DatabaseWrapper().AllInverters(areas);

                Assert.Equal(new[] { "SI-5000" }, inverters.Select(i => i.Name));
                Assert.Equal(new[] { true, false }, lastSelected.Select(l => l.IsSuitable));
            }
            finally
            {
                ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters.Clear();
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A user's own product (DatabaseController.Create, as the product editors' save,
        /// CreateAndDeleteDbEntryService.Save, calls it) goes to the online database, here a
        /// listener on this machine; one whose user id is not among the program's users is refused
        /// before anything is sent.
        /// </summary>
        [Fact]
        public void OwnProduct_IsSavedToTheOnlineDatabase_AndOneOfAnUnknownUserIsRefused()
        {
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = $"http://localhost:{((IPEndPoint)port.LocalEndpoint).Port}/";
            port.Stop();
            string received = null;
            using (var server = new HttpListener())
            {
                server.Prefixes.Add(url);
                server.Start();
                Task.Run(() =>
                {
                    var context = server.GetContext();
                    received = context.Request.HttpMethod + " " + new StreamReader(context.Request.InputStream).ReadToEnd();
                    context.Response.Close();
                });
                var controller = (DatabaseController)Activator.CreateInstance(typeof(DatabaseController), BindingFlags.Instance | BindingFlags.NonPublic, null,
                    new object[] { new DateTime(2030, 1, 1), url, ProgramManagement.Paths.PvsolOfflineDbConfigFilePath, null }, null);
                ProgramManagement.Ini.Db.Users.Add(new DbUserIdEntry("AAAAAAAA", "Test"));
                Database.Mode = DatabaseMode.Automatic; // the online database, whatever its status says
                try
                {
                    Assert.Throws<DatabaseUnauthorizedAccessException>(() => controller.Create(new ProductsPVModule { Id = Guid.NewGuid(), Version = 1, Name = "Foreign module", DbUserId = "BBBBBBBB" }));
                    Assert.Null(received);

                    var module = new ProductsPVModule { Id = Guid.NewGuid(), Version = 1, Name = "Own module", DbUserId = "AAAAAAAA" };
                    controller.Create(module);

                    Assert.StartsWith("POST ", received);
                    var sent = JObject.Parse(received.Substring(5));
                    Assert.Equal((module.Id, "Own module"), ((Guid)sent["Id"], (string)sent["Name"]));
                }
                finally
                {
                    Database.Mode = DatabaseMode.Online;
                    ProgramManagement.Ini.Db.Users.Remove("AAAAAAAA");
                    server.Stop();
                }
            }
        }

        /// <summary>
        /// With no online database answering (a port on this machine nothing listens on), the
        /// controller built as Database.Init builds it, with the program's wait window, falls back
        /// to the offline database: the countries are the shipped sample rows, and so are the
        /// product lists read in chunks (all inverters in their latest version, a company's
        /// modules), whose fallback asked the online database again and failed.
        /// </summary>
        [Fact]
        public void WithoutAnAnsweringOnlineDatabase_TheOfflineDatabaseAnswers()
        {
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = $"http://localhost:{((IPEndPoint)port.LocalEndpoint).Port}/";
            port.Stop();
            var controller = (DatabaseController)Activator.CreateInstance(typeof(DatabaseController), BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { new DateTime(2030, 1, 1), url, ProgramManagement.Paths.PvsolOfflineDbConfigFilePath, new FormPleaseWait("") }, null);
            var users = ProgramManagement.Ini.Db.Users.Ids;
            string Read() => string.Join("|", controller.GetCountries().Select(c => c.Name)
                .Concat(controller.GetDbEntriesInLatestVersion<ProductsPVInverter>(users).Select(i => i.Name))
                .Concat(controller.GetProductsOfCompanyInLatestVersionMinimal<ProductsPVModule>(BravoMex.Infrastructure.Shared.DefaultGuids.CompanyExample, users).Select(m => m.Name)));
            Database.Mode = DatabaseMode.Offline;
            try
            {
                var offline = Read();
                Database.Mode = DatabaseMode.Automatic;

                Assert.Equal(offline, Read());
            }
            finally
            {
                Database.Mode = DatabaseMode.Online;
            }
        }

        /// <summary>
        /// The thermal page's warm-water profile (028 TsolKomProfileReader, as 018's ucThermalSystem
        /// lists and reads it) from the shipped archive: the constant load, whose stored percentages
        /// (100/24 an hour, 100/7 a weekday, 100/12 a month) are read as fractions to four decimals.
        /// </summary>
        [Fact]
        public void WarmWaterProfile_IsReadFromTheShippedArchiveAsFractions()
        {
            var reader = new TsolKomProfileReader();

            var profile = reader.GetProfile(reader.GetListOfProfileNames().Single());

            Assert.Equal(Res.RS_WarmwasserProfil_KonstanterLastgang, profile.Name);
            Assert.All(profile.Monday.Concat(profile.Sunday), hour => Assert.Equal(0.0417, hour));
            Assert.Equal((0.1429, 0.0833), (profile.Week[6], profile.Year[11]));
        }

        /// <summary>
        /// A module kept in an older program's project file (its database XML, in the old models'
        /// data contract form), read as project loading reads it (Load.LoadDatabaseXml through 028's
        /// DBEntitySerializer): the module with its values and its maker.
        /// </summary>
        [Fact]
        public void AnOlderProjectFilesModule_IsReadWithItsValuesAndItsMaker()
        {
            var company = new BravoMex.PV.Models.OldModels.Company { ID = Guid.NewGuid(), Version = 1, Name = "Old maker" };
            var cellType = new BravoMex.PV.Models.OldModels.PV_CellType { ID = Guid.NewGuid(), CellType = "poly", Position = (int)CellType.poly };
            var module = new BravoMex.PV.Models.OldModels.Products_PVModule { ID = Guid.NewGuid(), Version = 2, Name = "Old 250", CompanyID = company.ID, SpecifiedOutputPower = 250, CellCount = 72, PV_CellType = cellType };
            string file = Path.Combine(Path.GetTempPath(), "olddb_" + Guid.NewGuid().ToString("N") + ".xml");
            var entries = Load.DatabaseEntries;
            try
            {
                new XElement("Db", new XElement("Products_PVModule", DataContract(module), DataContract(company), DataContract(cellType))).Save(file);

                typeof(Load).GetMethod("LoadDatabaseXml", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { file });

                var loaded = Load.DatabaseEntries.PVModules.Single();
                Assert.Equal((module.ID, 2, "Old 250", 250.0, 72, CellType.poly, "Old maker"), (loaded.Id, loaded.Version, loaded.Name, loaded.SpecifiedOutputPower, loaded.CellCount, loaded.CellType, loaded.Company.Name));
            }
            finally
            {
                Load.DatabaseEntries = entries;
                File.Delete(file);
            }
        }

        /// <summary>
        /// A ZalbeRa optimizer kept in an older program's project file (read as the module above,
        /// through LoadPowerOptimizerDbXml) keeps its output current on a third-party inverter,
        /// which GetMaxOutputCurrent hands to the wiring check and the plant (the mapping left it at
        /// 0, while the database import and the readers set it).
        /// </summary>
        [Fact]
        public void AnOlderProjectFilesZalbeRaOptimizer_KeepsItsCurrentOnAThirdPartyInverter()
        {
            var company = new BravoMex.PV.Models.OldModels.Company { ID = BravoMex.Infrastructure.Shared.DefaultGuids.CompanyZalbeRa, Version = 1, Name = "Maker" };
            var optimizer = new BravoMex.PV.Models.OldModels.Products_PowerOptimizer { ID = Guid.NewGuid(), Version = 1, Name = "Old optimizer", CompanyID = company.ID, ZalbeRaIndOP = true, MaxOutputCurrentZalbeRaIndOPNotSEWR = 9.7 };
            string file = Path.Combine(Path.GetTempPath(), "olddb_" + Guid.NewGuid().ToString("N") + ".xml");
            var entries = Load.DatabaseEntries;
            try
            {
                new XElement("Db", new XElement("Products_PowerOptimizer", DataContract(optimizer), DataContract(company))).Save(file);

                typeof(Load).GetMethod("LoadDatabaseXml", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { file });

                Assert.Equal(9.7, Load.DatabaseEntries.PowerOptimizers.Single().GetMaxOutputCurrent(false, 15));
            }
            finally
            {
                Load.DatabaseEntries = entries;
                File.Delete(file);
            }
        }

        /// <summary>
        /// A tariff kept in an older program's project file (its database XML), read as project
        /// loading reads it (Load.LoadDatabaseXml through 028's DBEntitySerializer.TariffFromXml):
        /// a range value stored without its concept's id belongs to the concept it follows.
        /// </summary>
        [Fact]
        public void AnOlderProjectFilesTariff_PutsARangeValueWithoutConceptIdUnderTheConceptItFollows()
        {
            Guid concept = Guid.NewGuid();
            string file = Path.Combine(Path.GetTempPath(), "olddb_" + Guid.NewGuid().ToString("N") + ".xml");
            var entries = Load.DatabaseEntries;
            try
            {
                File.WriteAllText(file, "<Db><Tarif><Tariff><ID>" + Guid.NewGuid() + "</ID><Name>Old feed-in</Name></Tariff><State /><UtilityCompany />" +
                    "<TariffConcept><Concept>1</Concept><ID>" + concept + "</ID></TariffConcept>" +
                    "<TariffRangeValue><ID>" + Guid.NewGuid() + "</ID><Key>0</Key><Value>0.08</Value></TariffRangeValue></Tarif></Db>");

                typeof(Load).GetMethod("LoadDatabaseXml", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { file });

                var tariffConcept = Load.DatabaseEntries.ProductionTariffs.Single().TariffConcepts.Single();
                Assert.Equal((concept, 0.08), (tariffConcept.Id, tariffConcept.TariffRangeValues.Single().Value));
            }
            finally
            {
                Load.DatabaseEntries = entries;
                File.Delete(file);
            }
        }

        private static XElement DataContract(object value)
        {
            var document = new XDocument();
            using (var writer = document.CreateWriter())
            {
                new DataContractSerializer(value.GetType()).WriteObject(writer, value);
            }
            return document.Root;
        }

        /// <summary>
        /// The notice after an online database update heads its groups with the plural names of the
        /// entry kinds (003's DbEntryTypeHelper.GetNamePlural): power optimizers are named in the
        /// plural, as the other kinds and the database menu give them, not in GetName's singular.
        /// </summary>
        [Fact]
        public void DatabaseUpdateNoticeNamesPowerOptimizersInThePlural()
        {
            Assert.Equal(Res.RS_Poweroptimizers, DbEntryTypeHelper.GetNamePlural(DbEntryType.PowerOptimizer));
        }
    }
}
