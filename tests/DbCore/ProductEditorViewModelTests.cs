using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.MVVM;
using BravoMex.PV.Main.MVVM.Interfaces;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.MVVM.ViewModels;
using BravoMex.PV.Models;
using BravoMex.PV.Models.DBModel;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.ViewModels;
using BravoMex.PV.Main;
using QuareTix.PV.DB;
using System.Data.SqlServerCe;
using BravoMex.PV.Tests.Project;
using Newtonsoft.Json.Linq;
using QuareTix.PV.Main;
using Xunit;
using Database = BravoMex.PV.Main.Controller.Database;
using ProgramManagement = BravoMex.PV.Main.ProgramManagement.ProgramManagement;

namespace BravoMex.PV.Tests.DbCore
{
    /// <summary>
    /// The product database's dialogs (025 MVVM view models), made as the view provider makes them:
    /// it registers for the view model's handshake with the dialog's model, then builds the WPF
    /// window, whose view model asks for it. WPF windows do not run here, so the tests answer the
    /// handshake and make the view model themselves.
    /// </summary>
    [Collection("Project")]
    public class ProductEditorViewModelTests
    {
        private static readonly Guid SampleSolar = Guid.Parse("c8096ce1-ae9c-4b7c-9b7c-bd037726d65b");

        private static TViewModel Open<TViewModel, TModel>(PublicViewId viewId, TModel model, Func<TViewModel> create)
        {
            var token = Guid.Empty;
            new HandshakeHelperForLogicalParents(MessengerService.ApplicationMessenger).RegisterForHandshakeWithLogicalChild<TModel>(viewId,
                message => message.AcceptHandshake(token = message.SenderToken, model));
            var viewModel = create();
            MessengerService.ApplicationMessenger.Send(new ModelMessage<IViewInterop>(new View()), token);
            return viewModel;
        }

        /// <summary>The window the view provider hands the view model (its WPF window's interop).</summary>
        private sealed class View : IViewInterop
        {
            public event EventHandler Loaded, Activated, Deactivated, Shown, Closed;
            public event System.ComponentModel.CancelEventHandler Closing;
            public void Close() => Closed?.Invoke(this, EventArgs.Empty);
            public bool? DialogResult { get; set; }
            public IntPtr OwnerHandle => IntPtr.Zero;
            public IntPtr WindowHandle => IntPtr.Zero;
            public void ApplyViewSettings(IViewSettings viewSettings) { }
        }

        /// <summary>
        /// Runs a test against the online database, a listener on this machine (the program's
        /// product database controller pointed at it), with a user "AAAAAAAA" of the program; the
        /// test gets the shipped sample company and the bodies of the requests received so far.
        /// </summary>
        private static void WithOnlineDatabase(Action<Company, List<string>> test)
        {
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = $"http://localhost:{((IPEndPoint)port.LocalEndpoint).Port}/";
            port.Stop();
            var received = new List<string>();
            var databaseController = typeof(Database).GetProperty(nameof(Database.Controller));
            var programController = Database.Controller;
            using (var server = new HttpListener())
            {
                server.Prefixes.Add(url);
                server.Start();
                Task.Run(() =>
                {
                    while (server.IsListening)
                    {
                        var context = server.GetContext();
                        received.Add(new StreamReader(context.Request.InputStream).ReadToEnd());
                        context.Response.Close();
                    }
                });
                Database.Mode = DatabaseMode.Offline;
                var stored = programController.GetDbEntryInLatestVersion<Company>(SampleSolar);
                databaseController.SetValue(null, Activator.CreateInstance(typeof(DatabaseController), BindingFlags.Instance | BindingFlags.NonPublic, null,
                    new object[] { new DateTime(2030, 1, 1), url, ProgramManagement.Paths.PvsolOfflineDbConfigFilePath, null }, null));
                ProgramManagement.Ini.Db.Users.Add(new DbUserIdEntry("AAAAAAAA", "Test"));
                Database.Mode = DatabaseMode.Automatic; // the online database, whatever its status says
                try
                {
                    test(stored, received);
                }
                finally
                {
                    Database.Mode = DatabaseMode.Online;
                    ProgramManagement.Ini.Db.Users.Remove("AAAAAAAA");
                    databaseController.SetValue(null, programController);
                    server.Stop();
                }
            }
        }

        /// <summary>
        /// The record editor's save (here a user's own company, opened for editing as
        /// OpenDbEntryViewService opens it) sends nothing for an unchanged record; once renamed,
        /// the record goes to the online database as the version the dialog was opened to save,
        /// with its owner, and the dialog is accepted when the saved record comes back.
        /// </summary>
        [Fact]
        public void RecordEditor_SavesOnlyAChangedRecord_AsItsNextVersion() => WithOnlineDatabase((stored, received) =>
        {
            DbEntryViewCompanyBusinessLogic OpenForEditing(out CompanyViewModel<Company> company)
            {
                company = new CompanyViewModel<Company>();
                company.SetViewModel(stored);
                company.DbUserId = "AAAAAAAA";
                company.Validator = new ValidatorHelper().CreateValidator(DbEntryType.Company);
                var model = new DbEntryViewModelForView<CompanyViewModel<Company>, Company>(company, stored.Version + 1, PageStatus.Edit, ProgramManagement.Ini.Db.Users);
                return Open(PublicViewId.DbEntryViewCompanyWindow, model, () => new DbEntryViewCompanyBusinessLogic());
            }

            OpenForEditing(out _).SaveCommand.Execute(null);
            Assert.Empty(received);

            var editor = OpenForEditing(out var renamed);
            renamed.Name = "Renamed Solar";
            editor.SaveCommand.Execute(null);

            var sent = JObject.Parse(received.Single());
            Assert.Equal((SampleSolar, stored.Version + 1, "AAAAAAAA", "Renamed Solar"), ((Guid)sent["Id"], (int)sent["Version"], (string)sent["DbUserId"], (string)sent["Name"]));
            Assert.True(editor.DialogAccepted);
        });

        /// <summary>
        /// A record whose version is in the database already (CreateAndDeleteDbEntryService.Save
        /// opens this dialog then) is saved as the next version on the user's choice; a tariff's
        /// concepts carry its version and get the new one too.
        /// </summary>
        [Fact]
        public void DuplicateDialog_SavesTheRecordAsTheNextVersion() => WithOnlineDatabase((stored, received) =>
        {
            var tariff = new DemandTariff { Id = Guid.NewGuid(), Version = 2, Name = "Own tariff", DbUserId = "AAAAAAAA" };
            tariff.TariffConcepts = new List<TariffConcept> { new TariffConcept { TariffId = tariff.Id, TariffVersion = 2 } };

            var dialog = Open(PublicViewId.DuplicateDbEntryWindow, new DuplicateEntryModel(tariff, tariff), () => new DuplicateEntryViewModel());
            dialog.IncrementVersionAndSaveCommand.Execute(null);

            var sent = JObject.Parse(received.Single());
            Assert.Equal((3, 3), ((int)sent["Version"], (int)sent["TariffConcepts"][0]["TariffVersion"]));
        });

        /// <summary>
        /// The import of a user's own products from an older program's database (as the choice
        /// dialog, ChooseOldSdfDatabaseForImportViewModel, opens it on its copy of the file) lists
        /// the user's battery and, once ticked, creates its company and then the battery in the
        /// online database, under new ids, as version 1 of the chosen user, the battery pointing
        /// at its company's new id.
        /// </summary>
        [Fact]
        public void OldDatabaseImport_CreatesTheUsersBatteryAndItsCompany() => WithOnlineDatabase((stored, received) =>
        {
            string file = Path.Combine(Path.GetTempPath(), "old_" + Guid.NewGuid().ToString("N") + ".sdf");
            Guid battery = Guid.NewGuid(), company = Guid.NewGuid();
            string connectionString = string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), file);
            new SqlCeEngine(connectionString).CreateDatabase();
            try
            {
                using (var connection = new SqlCeConnection(connectionString))
                {
                    connection.Open();
                    new SqlCeCommand("CREATE TABLE Company (Id uniqueidentifier, Description nvarchar(100), Name nvarchar(100), ShortName nvarchar(100), Website nvarchar(100), TimeStamp datetime, UserDefined bit)", connection).ExecuteNonQuery();
                    new SqlCeCommand("CREATE TABLE Products (Guid uniqueidentifier, ProductType int, UserDefined bit, Internal_Version int, ProductName nvarchar(100), UtilityCompanyId uniqueidentifier, TimeStamp datetime, Description nvarchar(100), IsCorrupt bit, IsNotAvailable bit, PowerOptimizerId int, ProductClass int, Kapazitaet float, Zyklusz_US20_DOD80 float, Zyklusz_US40_DOD60 float, Zyklusz_US60_DOD40 float, Zyklusz_US80_DOD20 float, NominalVoltage float, SerialCells float, ParallelCells float, InternalResistance float, SelfDischarge float, Length float, Width float, Height float, Weight float)", connection).ExecuteNonQuery();
                    new SqlCeCommand("CREATE TABLE ProdCapacityNomBattery (GuidRef uniqueidentifier, Kapazitaet float, Entladeleistung float)", connection).ExecuteNonQuery();
                    var insert = new SqlCeCommand("INSERT INTO Company VALUES (@example, NULL, 'Example', NULL, NULL, @at, 0); INSERT INTO Company VALUES (@company, NULL, 'Own Batteries', NULL, NULL, @at, 1);" +
                        "INSERT INTO Products VALUES (@id, 101, 1, 1, 'Block', @company, @at, NULL, 0, 0, 1, 1, NULL, 3000, 2000, 1000, 500, 2, 6, 1, 0.01, 0.03, 0.3, 0.2, 0.2, 30);" +
                        "INSERT INTO ProdCapacityNomBattery VALUES (@id, 40, 0.1); INSERT INTO ProdCapacityNomBattery VALUES (@id, 45, 0.5); INSERT INTO ProdCapacityNomBattery VALUES (@id, 48, 1);" +
                        "INSERT INTO ProdCapacityNomBattery VALUES (@id, 54, 5); INSERT INTO ProdCapacityNomBattery VALUES (@id, 56, 10); INSERT INTO ProdCapacityNomBattery VALUES (@id, 60, 100)", connection);
                    insert.Parameters.AddWithValue("@example", BravoMex.Infrastructure.Shared.DefaultGuids.CompanyExample);
                    insert.Parameters.AddWithValue("@company", company);
                    insert.Parameters.AddWithValue("@id", battery);
                    insert.Parameters.AddWithValue("@at", new DateTime(2020, 1, 1));
                    insert.ExecuteNonQuery();
                }

                var dialog = Open(PublicViewId.ImportDbEntriesFromOldSdf, new ImportDbEntriesFromOldSdfModel(file, ProgramManagement.Ini.Db.Users), () => new ImportDbEntriesFromOldSdfViewModel());
                dialog.SelectedDbUserIdEntry = dialog.DbUserIdEntries.Single(u => u.Id == "AAAAAAAA");
                dialog.AllDbEntriesSelected = true;
                dialog.OkButtonClickCommand.Execute(null);

                var sent = received.Select(JObject.Parse).ToList();
                Assert.Equal(new[] { "Own Batteries", "Block" }, sent.Select(e => (string)e["Name"]));
                Assert.All(sent, e => Assert.Equal(("AAAAAAAA", 1), ((string)e["DbUserId"], (int)e["Version"])));
                Assert.Equal((Guid)sent[0]["Id"], (Guid)sent[1]["CompanyId"]);
                Assert.DoesNotContain((Guid)sent[0]["Id"], new[] { company, battery, (Guid)sent[1]["Id"] });
                Assert.Equal(ImportDbEntryFromSdfDisplayModel.ImportStatus.Imported, dialog.ImportDbEntryFromSdfDisplayModels.Single().Status);
            }
            finally
            {
                File.Delete(file);
            }
        });

        /// <summary>
        /// After a project load the dialog that lists newer database versions of the project's
        /// products (FormMain hands it the pairs) replaces, on OK, each ticked entry whose change
        /// it allows: the module's new version goes into the module area; the inverter whose MPP
        /// tracker count changed is an error and stays, though ticked.
        /// </summary>
        [Fact]
        public void UpdateEntriesDialog_ReplacesTheTickedEntriesItAllows()
        {
            var loadedEntries = QuareTix.PV.Main.Serialization.Load.DatabaseEntries;
            QuareTix.PV.Main.Serialization.Load.DatabaseEntries = new BravoMex.PV.Main.ProjectManagement.Serialization.DatabaseEntries();
            try
            {
                var project = ProjectFileTests.NewProject();
                var area = project.PvGeneratorModel.Data.ModuleAreaList[0].Data;
                var oldModule = area.PvModuleModel.Data;
                var oldInverter = project.AllInverterModel.Data.Verschaltungen.SelectMany(v => v).First().Data.Inverter.Data.DbInverter;
                var newModule = new ProductPvModuleViewModel<ProductsPVModule>();
                newModule.SetViewModel(oldModule);
                newModule.Version = oldModule.Version + 1;
                var newInverter = new ProductPvInverterViewModel<ProductsPVInverter>();
                newInverter.SetViewModel(oldInverter);
                newInverter.Version = oldInverter.Version + 1;
                newInverter.MPPT1_NrOf = oldInverter.MPPT1_NrOf + 1;
                var model = new UpdateDbEntriesInProjectModel(ProgramManagement.Ini.Db.Users, new List<DbEntry> { oldModule, oldInverter },
                    new List<DbEntry> { newModule.GetDatabaseEntry(), newInverter.GetDatabaseEntry() }, false);

                var dialog = Open(PublicViewId.UpdateDbEntriesInProject, model, () => new UpdateDbEntriesInProjectViewModel());
                foreach (var row in dialog.VersionCheckDisplayModels) row.DbEntryNewSelected = true;
                dialog.OkButtonClickCommand.Execute(null);

                Assert.Equal((oldModule.Id, oldModule.Version + 1), (area.PvModuleModel.Data.Id, area.PvModuleModel.Data.Version));
                Assert.Same(oldInverter, project.AllInverterModel.Data.Verschaltungen.SelectMany(v => v).First().Data.Inverter.Data.DbInverter);
            }
            finally
            {
                QuareTix.PV.Main.Serialization.Load.DatabaseEntries = loadedEntries;
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The product list, as the module page's fast selection opens it with the project's
        /// module preselected, starts at that module's maker and lists its modules (it listed none:
        /// a change of company only filtered the products already loaded); under "all companies" it
        /// lists the shipped modules and hands back the one chosen, read from the database in its
        /// version. (It did not open: each company was cast to the favourites type it is not, instead of
        /// being converted by GetDbEntryMinimalWithFavorite.) The status line's id and version follow
        /// the choice; its other button cancels the choice (it closes the list opened from the menu).
        /// "Only user-created products" keeps the user's own entries (it kept the maker's).
        /// </summary>
        [Fact]
        public void ProductList_HandsBackTheChosenProduct()
        {
            var module = ProjectController.GetDefaultDatabaseEntry<ProductsPVModule>();
            var model = new DbProductListWindowModel(ProductType.PvModules, module);

            var list = Open(PublicViewId.DbProductListWindow, model, () => new DbProductListWindowViewModel());
            var fromMenu = Open(PublicViewId.DbProductListWindow, new DbProductListWindowModel(ProductType.PvModules), () => new DbProductListWindowViewModel());
            Assert.Equal((BravoMex.Infrastructure.Resources.Properties.Resources.RS_Abbrechen, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Schliessen),
                (list.CancelButtonText, fromMenu.CancelButtonText)); // a choice is cancelled, the list from the menu closed
            Assert.Equal(module.CompanyId, list.SelectedCompany.Id);
            Assert.Equal(new[] { "SP-330P", "SP-400M" }, list.Products.Select(p => p?.Name).OrderBy(n => n));
            list.SelectedCompanyId = list.AllCompaniesGuid;
            Assert.Equal(new[] { "SP-330P", "SP-400M" }, list.Products.Select(p => p?.Name).OrderBy(n => n));
            list.ShowOnlyUserCreatedProducts = true; // the shipped modules are the maker's
            Assert.Empty(list.Products);
            list.ShowOnlyUserCreatedProducts = false;
            var raised = new List<string>();
            list.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
            list.SelectedProduct = list.Products.Single(p => p.Name == "SP-330P");
            Assert.Contains(nameof(list.SelectedProductIdAndVersion), raised); // the window's status line
            list.SaveCommand.Execute(null);

            Assert.Equal(("SP-330P", module.CompanyId), (model.SelectedProduct.Name, model.SelectedProduct.CompanyId));
        }

        /// <summary>
        /// The module list's "efficiency in %" column and the inverter list's "number of MPP
        /// trackers" column, read as the grid binds them (the column's path on the row), show what
        /// the list works out for each product: SP-400M 31.0 V × 12.9 A over 1.134 m × 1.722 m,
        /// 20.48 %; SI-10000 three trackers (they showed the availability flag and nothing); the
        /// type's own columns (number of cells) show the product's data.
        /// </summary>
        [Fact]
        public void ProductList_TypeColumns_ShowTheValuesTheListWorksOut()
        {
            object Cell<T>(DbProductListWindowViewModel list, string header, Guid productId) where T : ProductsBase, new()
            {
                object value = ((List<ProductBaseWithAdditionalInfoViewModel<T>>)list.ProductViewModels).Single(p => p.Id == productId);
                foreach (var member in list.Columns.Single(c => c.HeaderText == header).DisplayMember.Split('.'))
                {
                    value = value?.GetType().GetProperty(member)?.GetValue(value);
                }
                return value;
            }
            var module = ProjectController.GetDefaultDatabaseEntry<ProductsPVModule>();
            var modules = Open(PublicViewId.DbProductListWindow, new DbProductListWindowModel(ProductType.PvModules, module), () => new DbProductListWindowViewModel());
            var inverters = Open(PublicViewId.DbProductListWindow, new DbProductListWindowModel(ProductType.Inverter), () => new DbProductListWindowViewModel());
            inverters.SelectedCompanyId = inverters.AllCompaniesGuid;

            Assert.Equal((object)20.48, Cell<ProductsPVModule>(modules, BravoMex.Infrastructure.Resources.Properties.Resources.RS_WirkungsgradInProzent, module.Id));
            Assert.Equal((object)3.0, Cell<ProductsPVInverter>(inverters, BravoMex.Infrastructure.Resources.Properties.Resources.RS_AnzahlMPPTracker, Guid.Parse("44444444-4444-4444-0000-000000000002")));
            // a type's own columns read the row's product view model (they read a member the rows lack)
            Assert.Equal((object)module.CellCount, Cell<ProductsPVModule>(modules, BravoMex.Infrastructure.Resources.Properties.Resources.RS_AnzahlZellen, module.Id));
        }

        /// <summary>
        /// The wiring table's inverter list (choose several): OK with a maker chosen takes the
        /// ticked inverter and keeps that maker (it looked for the company of a single chosen
        /// product, which this list has not, and threw). The module list from the menu lists a
        /// maker stored as favourite under "only favourites" (its companies never took the stored
        /// mark, so it listed none).
        /// </summary>
        [Fact]
        public void ProductList_SeveralChosenAndFavouriteMakers()
        {
            var si3000 = Guid.Parse("44444444-4444-4444-0000-000000000003");
            var lastSelected = ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters.ToList();
            var favourites = ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType.PvModules];
            var companies = favourites.Companies;
            try
            {
                favourites.Companies = new List<Guid> { SampleSolar };
                var modules = Open(PublicViewId.DbProductListWindow, new DbProductListWindowModel(ProductType.PvModules), () => new DbProductListWindowViewModel());
                modules.ShowOnlyFavoriteCompanies = true;

                Assert.Equal(new[] { SampleSolar }, modules.Companies.Select(c => c.Id));

                var inverters = Open(PublicViewId.DbProductListWindow, new DbProductListWindowModel(ProjectFileTests.NewProject().PvGeneratorModel.Data.ModuleAreaList, false), () => new DbProductListWindowViewModel());
                inverters.SelectedCompanyId = SampleSolar;
                ((List<ProductBaseWithAdditionalInfoViewModel<ProductsPVInverter>>)inverters.ProductViewModels).Single(p => p.Id == si3000).IsSelected = true;
                inverters.SaveCommand.Execute(null);

                Assert.Equal(SampleSolar, inverters.SelectedCompanyId);
                Assert.Contains(ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters, p => p.Id == si3000);
            }
            finally
            {
                ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters = lastSelected;
                favourites.Companies = companies;
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// An inverter marked as favourite in the wiring table's list under "all companies" is
        /// stored with its maker, so the wiring table's "only favourites" lists that maker.
        /// </summary>
        [Fact]
        public void FavouriteMarkedUnderAllCompanies_ListsItsMakerAmongTheFavourites()
        {
            var si3000 = Guid.Parse("44444444-4444-4444-0000-000000000003");
            var areas = ProjectFileTests.NewProject().PvGeneratorModel.Data.ModuleAreaList;
            var favourites = ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType.Inverter];
            var companies = favourites.Companies;
            try
            {
                var list = Open(PublicViewId.DbProductListWindow, new DbProductListWindowModel(areas, false), () => new DbProductListWindowViewModel());
                list.SelectedCompanyId = list.AllCompaniesGuid;

                ((List<ProductBaseWithAdditionalInfoViewModel<ProductsPVInverter>>)list.ProductViewModels).Single(p => p.Id == si3000).IsFavorite = true;
                list.UpdateFavoriteCommand.Execute(false);

                Assert.Equal(new[] { "Sample Solar" }, new QuareTix.PV.Main.DB.DatabaseWrapper().GetInverterCompanyList(true).Select(c => c.Name));
            }
            finally
            {
                favourites.Products.Remove(si3000);
                favourites.Companies = companies;
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// Offline (the database status's change handler of the open list), the list of the chosen
        /// module's company adds the chosen module as a project-only entry unless it is listed
        /// already; the listed modules are JSON copies, so only their id and version can tell that
        /// it is (it was listed twice).
        /// </summary>
        [Fact]
        public void ProductListOffline_ListsTheChosenModuleOnce()
        {
            var module = ProjectController.GetDefaultDatabaseEntry<ProductsPVModule>();
            var list = Open(PublicViewId.DbProductListWindow, new DbProductListWindowModel(ProductType.PvModules, module), () => new DbProductListWindowViewModel());
            var status = Database.Status;
            var changed = (EventHandler<bool>)status.GetType().GetField(nameof(status.OnlineDatabaseAvailableChanged), BindingFlags.NonPublic | BindingFlags.Instance).GetValue(status);
            foreach (var handler in changed.GetInvocationList().Where(h => h.Target == list))
            {
                handler.DynamicInvoke(status, false); // only this list: lists of other tests stay subscribed
            }
            list.SelectedCompanyId = list.AllCompaniesGuid;
            list.SelectedCompanyId = module.CompanyId;

            Assert.True(list.IsNotOnline);
            Assert.Equal(new[] { "SP-330P", "SP-400M" }, list.Products.Select(p => p?.Name).OrderBy(n => n));
        }

        /// <summary>
        /// The efficiency curve shared by the inverter, power optimizer, battery inverter and
        /// battery system editors: each point's rule reads the next higher point, so a change of
        /// that point re-validates it (as every kind's other dependent rules are), and a stale
        /// error no longer keeps a valid curve from being saved.
        /// </summary>
        [Fact]
        public void EtaCurveEditor_PointChange_ReValidatesTheLowerPointsRule()
        {
            string[] points = { "E5", "E10", "E20", "E30", "E50", "E75", "E100" };
            double[] loads = { 5, 10, 20, 30, 50, 75, 100 };
            for (int i = 0; i < points.Length - 1; i++)
            {
                var inverter = new BravoMex.PV.Models.ViewModels.ProductBatteryInverterViewModel<ProductsBatteryInverterOffgrid>();
                inverter.InitDefaultValues(); // 80.1, 87.1, 90.8, 92.4, 93.0, 92.6, 91.9 %
                inverter.Validator = new BravoMex.PV.Models.DBModel.ValidatorHelper().CreateValidator(BravoMex.PV.Models.Enums.DbEntryType.BatteryInverterStandAlone);
                var lower = typeof(BravoMex.PV.Models.ViewModels.ProductBatteryInverterViewModel<ProductsBatteryInverterOffgrid>).GetProperty(points[i]);
                var higher = typeof(BravoMex.PV.Models.ViewModels.ProductBatteryInverterViewModel<ProductsBatteryInverterOffgrid>).GetProperty(points[i + 1]);
                double ratio = loads[i + 1] / loads[i];
                double higherValue = (double)higher.GetValue(inverter);

                lower.SetValue(inverter, higherValue / ratio - 1); // input power would fall
                Assert.True(inverter.HasErrors, points[i]);

                higher.SetValue(inverter, higherValue - 2 * ratio); // rises again
                Assert.False(inverter.HasErrors, points[i + 1]);
            }
        }

        /// <summary>
        /// The wiring's inverter choice in the standard mode (not restricted to ZalbeRa, whose
        /// company GetAllCompanies leaves out "so no products from zalbera will be in list") lists
        /// no ZalbeRa inverter under "all companies" either (it listed one, which "select all"
        /// ticked into the standard mode's inverters); the ZalbeRa choice still lists it.
        /// </summary>
        [Fact]
        public void StandardInverterChoiceListsNoZalbeRaInverterUnderAllCompanies() => WithZalbeRaInverter(areas =>
        {
            var standard = Open(PublicViewId.DbProductListWindow, new DbProductListWindowModel(areas, false), () => new DbProductListWindowViewModel());
            var zalbeRaChoice = Open(PublicViewId.DbProductListWindow, new DbProductListWindowModel(areas, true), () => new DbProductListWindowViewModel());
            standard.SelectedCompanyId = standard.AllCompaniesGuid;
            zalbeRaChoice.SelectedCompanyId = zalbeRaChoice.AllCompaniesGuid;

            Assert.Equal(new[] { "SI-10000", "SI-3000", "SI-5000" }, standard.Products.Select(p => p.Name).OrderBy(n => n));
            Assert.Equal(new[] { "ZR-5000" }, zalbeRaChoice.Products.Select(p => p.Name));
        });

        /// <summary>
        /// The inverter choice restricted to ZalbeRa (the inverter page's optimizer mode) offers
        /// only ZalbeRa, as its database query and its aggregate views do, also when the project
        /// holds another maker's inverter (that maker was listed, with all its inverters).
        /// </summary>
        [Fact]
        public void ZalbeRaInverterChoiceListsNoOtherMakerOfTheProject() => WithZalbeRaInverter(areas =>
        {
            var loadedEntries = QuareTix.PV.Main.Serialization.Load.DatabaseEntries;
            QuareTix.PV.Main.Serialization.Load.DatabaseEntries = new BravoMex.PV.Main.ProjectManagement.Serialization.DatabaseEntries();
            try
            {
                QuareTix.PV.Main.Serialization.Load.DatabaseEntries.PVInverters.Add(Database.Controller.GetDbEntryInLatestVersion<ProductsPVInverter>(
                    Guid.Parse("44444444-4444-4444-0000-000000000002"), BravoMex.PV.ProjectModel.Enums.DatabaseAccessFlags.IncludeFlags.SubEntriesAll, BravoMex.PV.ProjectModel.Enums.DatabaseAccessFlags.MiscFlags.None));

                var zalbeRaChoice = Open(PublicViewId.DbProductListWindow, new DbProductListWindowModel(areas, true), () => new DbProductListWindowViewModel());

                Assert.Equal(new[] { BravoMex.Infrastructure.Shared.DefaultGuids.CompanyZalbeRa }, zalbeRaChoice.Companies.Select(c => c.Id));
            }
            finally
            {
                QuareTix.PV.Main.Serialization.Load.DatabaseEntries = loadedEntries;
            }
        });

        /// <summary>
        /// Runs a test with a new project on a copy of the product database that also holds the
        /// company ZalbeRa with an inverter ZR-5000 (a copy of SI-5000).
        /// </summary>
        private static void WithZalbeRaInverter(Action<ModuleAreaList> test)
        {
            var controllerField = typeof(Database).GetField("_controller", BindingFlags.Static | BindingFlags.NonPublic);
            object shippedDb = controllerField.GetValue(null);
            string file = Path.Combine(Path.GetTempPath(), "zalbera_" + Guid.NewGuid().ToString("N") + ".sdf");
            Guid zalbeRa = BravoMex.Infrastructure.Shared.DefaultGuids.CompanyZalbeRa, inverter = Guid.NewGuid();
            try
            {
                var areas = ProjectFileTests.NewProject().PvGeneratorModel.Data.ModuleAreaList;
                File.Copy(ProgramManagement.Paths.PvsolOfflineDbConfigFilePath, file);
                using (var connection = new SqlCeConnection(string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), file)))
                {
                    connection.Open();
                    var insert = new SqlCeCommand(
                        "INSERT INTO DbEntry (Id, Version, Modified, Obsolete) VALUES (@zalbeRa, 1, '2020-01-01 00:00:00', 0), (@inverter, 1, '2020-01-01 00:00:00', 0);" +
                        "INSERT INTO Company (Id, Version, Name) VALUES (@zalbeRa, 1, 'ZalbeRa');" +
                        "CREATE TEMP TABLE copy AS SELECT * FROM Product_PVInverter WHERE Name = 'SI-5000';" +
                        "UPDATE copy SET Id = @inverter, CompanyId = @zalbeRa, Name = 'ZR-5000';" +
                        "INSERT INTO Product_PVInverter SELECT * FROM copy;", connection);
                    insert.Parameters.AddWithValue("@zalbeRa", zalbeRa.ToString());
                    insert.Parameters.AddWithValue("@inverter", inverter.ToString());
                    insert.ExecuteNonQuery();
                }
                controllerField.SetValue(null, Activator.CreateInstance(controllerField.FieldType, BindingFlags.Instance | BindingFlags.NonPublic, null,
                    new object[] { new DateTime(2030, 1, 1), "http://localhost/", file, null }, null));

                test(areas);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
                controllerField.SetValue(null, shippedDb);
                File.Delete(file);
            }
        }

        /// <summary>
        /// The product list's grid row of a chosen listed product is the row the grid shows (the
        /// grid's selection is bound to it): choosing SP-330P selects its row (the row view model
        /// was compared with the chosen product itself, which it never equals, so the grid was
        /// handed a separate copy and showed no row chosen).
        /// </summary>
        [Fact]
        public void ProductList_ChosenProduct_SelectsItsListedRow()
        {
            var module = ProjectController.GetDefaultDatabaseEntry<ProductsPVModule>();
            var list = Open(PublicViewId.DbProductListWindow, new DbProductListWindowModel(ProductType.PvModules, module), () => new DbProductListWindowViewModel());

            list.SelectedProduct = list.Products.Single(p => p.Name == "SP-330P");

            Assert.Contains(list.SelectedProductViewModel, ((System.Collections.IList)list.ProductViewModels).Cast<object>());
        }

        /// <summary>
        /// The product list lists a maker the project holds but the database lacks once, however
        /// many of its modules the project holds (each loaded module carries its own copy of the
        /// maker, which the plain Distinct never took for the same: the maker was listed twice).
        /// </summary>
        [Fact]
        public void ProductList_ListsAProjectOnlyMakerOnce()
        {
            var module = ProjectController.GetDefaultDatabaseEntry<ProductsPVModule>();
            var maker = new Company { Id = Guid.NewGuid(), Version = 1, Name = "Own Solar" };
            ProductsPVModule Own(string name)
            {
                var own = module.Clone();
                own.Id = Guid.NewGuid();
                own.Name = name;
                own.CompanyId = maker.Id;
                own.Company = maker.Clone();
                return own;
            }
            var loadedEntries = QuareTix.PV.Main.Serialization.Load.DatabaseEntries;
            QuareTix.PV.Main.Serialization.Load.DatabaseEntries = new BravoMex.PV.Main.ProjectManagement.Serialization.DatabaseEntries();
            try
            {
                QuareTix.PV.Main.Serialization.Load.DatabaseEntries.PVModules.AddRange(new[] { Own("OS-300"), Own("OS-350") });

                var list = Open(PublicViewId.DbProductListWindow, new DbProductListWindowModel(ProductType.PvModules, module), () => new DbProductListWindowViewModel());

                Assert.Single(list.Companies, c => c.Id == maker.Id);
            }
            finally
            {
                QuareTix.PV.Main.Serialization.Load.DatabaseEntries = loadedEntries;
            }
        }
    }
}
