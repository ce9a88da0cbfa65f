using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.DB.Core;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProjectManagement.Economy;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using QuareTix.PV.Main;
using QuareTix.PV.Main.DB;
using Xunit;
using Database = BravoMex.PV.Main.Controller.Database;

namespace BravoMex.PV.Tests.Project
{
    /// <summary>
    /// Jobs of the main library (025) no other test reached: the online database's publications and
    /// changelog, the demand tariff dialog's presenter, the about dialog's file list, the
    /// settings' climate location and the parts list of a project other than the open one.
    /// </summary>
    [Collection("Project")]
    public class MoreJobsTests
    {
        /// <summary>
        /// The "database updated" notice: the latest publication is the one with the newest date,
        /// and the changelog is asked for the entries published after a date.
        /// </summary>
        [Fact]
        public void OnlineDatabaseGivesItsLatestPublicationAndTheChangelogSinceADate()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string url = $"http://localhost:{((IPEndPoint)listener.LocalEndpoint).Port}/";
            listener.Stop();
            string askedDate = null;
            using (var server = new HttpListener())
            {
                server.Prefixes.Add(url);
                server.Start();
                Task.Run(() =>
                {
                    while (server.IsListening)
                    {
                        HttpListenerContext context;
                        try { context = server.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                        string body = "null";
                        if (context.Request.Url.AbsolutePath == "/PublishMetadata")
                            body = "[{\"PublishDate\":\"2024-03-01T00:00:00\",\"MajorVersion\":4},{\"PublishDate\":\"2024-05-01T00:00:00\",\"MajorVersion\":5},{\"PublishDate\":\"2024-04-01T00:00:00\",\"MajorVersion\":4}]";
                        if (context.Request.Url.AbsolutePath == "/Changelog")
                        {
                            askedDate = context.Request.QueryString["publishDate"];
                            body = "[{\"DbEntryTypeEnum\":" + (int)DbEntryType.Inverter + ",\"DbEntryName\":\"TI-5000\",\"EntryTag\":1}]";
                        }
                        byte[] bytes = Encoding.UTF8.GetBytes(body);
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                });
                var db = new OnlineDatabaseAccess(new DateTime(2030, 1, 1), url, "test");

                Assert.Equal(5, db.GetLatestPublishMetadata().MajorVersion);
                var entry = db.GetChangelogEntries(new DateTime(2024, 3, 1)).Single();
                Assert.Equal("TI-5000", entry.DbEntryName);
                Assert.Equal(ChangelogEntry.ChangelogEntryTag.NewVersion, entry.EntryTag);
                Assert.Equal(new DateTime(2024, 3, 1), DateTime.Parse(askedDate));
                server.Stop();
            }
        }

        /// <summary>
        /// The demand tariff dialog's presenter, as the view provider opens it (its form, 018's
        /// FormDemandTariff, binds its weekday grid through a Mono gap, so a view of the test stands in):
        /// the dialog is titled as a new system record, offers the countries of the product database,
        /// and keeps the tariff's own utility company in its list.
        /// </summary>
        [Fact]
        public void DemandTariffDialogOffersTheCountriesAndKeepsTheTariffsOwnUtility()
        {
            var tariff = new DemandTariff { Id = Guid.NewGuid(), Version = 1, Name = "Sample tariff", PublishedAt = DateTime.Today, CompanyId = Guid.NewGuid(), Company = new Company { Name = "Former utility" } };
            var model = (BravoMex.PV.Models.OldModels.DbDemandTarifEditViewModel)TariffMapper.MapTariffToOldViewModel(tariff);
            var view = new TariffView();

            new DbDemandTariffEditPresenter<DemandTariff>(model, view);

            Assert.Equal(Resources.RS_Bezugstarif + " (" + Resources.RS_SystemDatensatz + ")", view.Title);
            Assert.Equal(Database.Controller.GetCountries().Count, view.CountryDict.Count);
            Assert.Equal("Former utility", view.UtilityCompanyDict[tariff.CompanyId]);
        }

        /// <summary>
        /// The parts list of a project other than the open one (as the report builds it for the
        /// model it is given) counts that project's cars: 3 cars of the product, while the open
        /// project has 1 (the car row was read from the open project).
        /// </summary>
        [Fact]
        public void PartsListOfAProjectOtherThanTheOpenOneCountsItsOwnCars()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithEMobility);
                model.ElectricVehiclesModel.ListOfCars[0].Data.AnzahlFahrzeuge = 3;
                ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithEMobility);

                new BravoMex.PV.Main.ProjectManagement.Plans.StuecklistenController(model).GenerateStueckliste();

                Assert.Equal(3, model.StuecklistenModel.Liste.Single(x => x.Positionsbezeichnung == Resources.RS_ElektroAuto).Menge);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        private class TariffView : QuareTix.PV.Contracts.IDbTarifEditView<BravoMex.PV.Models.OldModels.DbDemandTarifEditViewModel>
        {
            public string Title;
            public IntPtr Handle => IntPtr.Zero;
            public Dictionary<Guid, string> CountryDict { get; set; }
            public Dictionary<Guid, string> UtilityCompanyDict { get; set; }
            public BravoMex.PV.Models.OldModels.DbDemandTarifEditViewModel ViewModel { get; set; }
            public PageStatus ViewStatus => PageStatus.Create;
            public event EventHandler<QuareTix.PV.Contracts.OnOkClickPayload> OnOkClick;
            public void Initialize(string formTitle) => Title = formTitle;
        }

        /// <summary>
        /// The about dialog's file list (InfoPresenter) without the online database: the program,
        /// the online database shown as offline, the local database in its newest version, then
        /// the program's files.
        /// </summary>
        [Fact]
        public void AboutDialogListsTheProgramTheDatabasesAndTheFiles()
        {
            Database.Mode = DatabaseMode.Offline;
            try
            {
                var files = new InfoPresenter(0, null).FileList();

                Assert.Equal(Resources.RS_Offline, files[1].Version);
                Assert.Equal(Database.Controller.GetDatabaseVersionsOfflineDb().Max(v => v.Version).ToString(), files[2].Version);
                Assert.Contains(files, f => f.Name == Path.GetFileName(typeof(InfoPresenter).Assembly.Location));
            }
            finally
            {
                Database.Mode = DatabaseMode.Online;
            }
        }

        /// <summary>
        /// A new project takes the climate location chosen as default in the settings (looked up by
        /// its id in the climate data folder through the old structure's MeteoSynPresenter), the
        /// step ProjectController.NewProject takes after the heating-load step (README "Known limits").
        /// </summary>
        [Fact]
        public void NewProjectTakesTheClimateLocationOfTheSettings()
        {
            var api = QuareTix.PV.IoC.IoCFactory.Resolve<QuareTix.MeteoSyn.Api.IMeteoSynApi>();
            string file = BravoMex.PV.Tests.MeteoSyn.MeteoSynTests.WriteWbv(Path.Combine(Path.GetTempPath(), "bravomex-test-meteosyn"), "Cottbus", "DEU", h => 0);
            var meteo = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Meteo;
            try
            {
                var model = ProjectFileTests.NewProject();
                api.InitializeDatabase(true, false);
                meteo.MeteoId = api.GetGuidForWbv(file).ToString();

                meteo.CopyTo(model.MeteoModel, BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.PrjTempDir);

                Assert.Equal("Cottbus", model.MeteoModel.Data.ClimateLocationModel.Data.Name);
            }
            finally
            {
                meteo.MeteoId = string.Empty;
                File.Delete(file);
                api.InitializeDatabase(true, false);
                ProjectController.PMC = null;
            }
        }
    }
}
