using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BravoMex.PV.Main;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.ProjectModel;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Cluster;
using QuareTix.PV.Main.Meteo;
using QuareTix.PV.Main.Serialization;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class ProjectFileTests
    {
        /// <summary>
        /// A project saved by Save.SaveProjectNoZip to the files that go into its zipped project file
        /// (project XML and JSON, in the project temp folder), then read back into a new model by the
        /// steps of Load.LoadProjectData for those files: the database entries (LoadDatabaseJson) and
        /// the project XML (LoadProjectXml). What stops the rest here: Zipper's checks that every file
        /// is in the archive (on save) and unpacked (on load) cut the paths with hidden strings; and
        /// LoadProjectXml's thermal step (LoadThermalModel.Load, ThermalSystemService.
        /// SetHeatLoadOrHeatingEnergy), like ProjectController.NewProject's new model controller,
        /// simulates the heating load and reads it back from 033's results file, whose separators are
        /// hidden strings; the parts of the model before that step are loaded.
        /// </summary>
        [Fact]
        public void ProjectIsSavedToItsProjectFilesAndLoadedBack()
        {
            try
            {
                var model = NewProject();
                model.ProjectInfoModel.Data.Projekttitel.Value = "Round trip";
                model.PvGeneratorModel.Data.ModuleAreaList[0].Data.Name = "South roof";
                FillAsThePagesDo(model);

                Save.SaveProjectNoZip();

                ProjectController.PMC = new ProjectModelController();
                LoadStep("LoadDatabaseJson", ProgramManagement.Paths.DbJsonZipPath);
                var error = Record.Exception(() => LoadStep("LoadProjectXml", ProjectController.ProjectModel));
                var loaded = ProjectController.ProjectModel;
                Assert.Equal("Round trip", loaded.ProjectInfoModel.Data.Projekttitel.Value);
                Assert.Equal("South roof", loaded.PvGeneratorModel.Data.ModuleAreaList[0].Data.Name);
                Assert.Equal("SP-400M", loaded.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleModel.Data.Name);
                Assert.Equal("SI-5000", loaded.AllInverterModel.UsedInverters[0].Data.Inverter.Data.DbInverter.Name);
                if (error != null)
                {
                    Assert.Contains("ThermalSystemService.SetHeatLoadOrHeatingEnergy", error.InnerException.StackTrace);
                }
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The cars of a project with e-mobility are saved and read back (the loader reads them only
        /// for system types with an electric car).
        /// </summary>
        [Fact]
        public void ElectricVehiclesAreSavedAndLoadedBack()
        {
            try
            {
                var model = NewProject(SystemTypeId.OnGridPVWithEMobility);
                model.ElectricVehiclesModel.ListOfCars[0].Data.AnzahlFahrzeuge = 2;
                FillAsThePagesDo(model);

                Save.SaveProjectNoZip();

                ProjectController.PMC = new ProjectModelController();
                LoadStep("LoadDatabaseJson", ProgramManagement.Paths.DbJsonZipPath);
                Record.Exception(() => LoadStep("LoadProjectXml", ProjectController.ProjectModel)); // stops at the thermal step (see above)
                Assert.Equal(2, ProjectController.ProjectModel.ElectricVehiclesModel.ListOfCars[0].Data.AnzahlFahrzeuge);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A tracker's cables are saved and read back by their place in the inverter's list, which
        /// the loader builds in tracker order: a tracker freed on the wiring page and wired again
        /// gets its cable back in its own place, so the DC length given to the other tracker stays
        /// with that tracker through saving and loading.
        /// </summary>
        [Fact]
        public void RewiredTrackerKeepsTheOtherTrackersCableThroughSaveAndLoad()
        {
            try
            {
                var model = NewProject();
                var trackers = model.AllInverterModel.UsedInverters[0].Data.ListOfMppTrackers;
                var first = trackers[0].Data.Strings[0].Data;
                int strings = first.Strings;
                first.Strings = 0; // the wiring table frees the first tracker
                model.AllCablesModel.SynchronizeWithAllInverterModel(model.AllInverterModel); // as the cable page does
                model.AllCablesModel.GetMppTrackerCable(trackers[1].MppTrackerId).Data.CableLength_Dc.Value = 33;
                first.Strings = strings; // and wires it again
                model.AllCablesModel.SynchronizeWithAllInverterModel(model.AllInverterModel);
                FillAsThePagesDo(model);

                Save.SaveProjectNoZip();

                ProjectController.PMC = new ProjectModelController();
                LoadStep("LoadDatabaseJson", ProgramManagement.Paths.DbJsonZipPath);
                Record.Exception(() => LoadStep("LoadProjectXml", ProjectController.ProjectModel)); // stops at the thermal step (see above)
                var loaded = ProjectController.ProjectModel;
                var loadedTrackers = loaded.AllInverterModel.UsedInverters[0].Data.ListOfMppTrackers;
                Assert.Equal(33, loaded.AllCablesModel.GetMppTrackerCable(loadedTrackers[1].MppTrackerId).Data.CableLength_Dc.Value);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A project file from before the combined consumer device lists keeps its two-way meter
        /// after the consumer.
        /// </summary>
        [Fact]
        public void OlderFilesTwoWayMeterIsKept()
        {
            try
            {
                var model = NewProject(SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                var xml = new BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVData { AllCables = new BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataAllCables { HasFeedMeterInOut = true } };
                var load = typeof(Load).Assembly.GetType("BravoMex.PV.Main.ProjectManagement.Serialization.ProjectXml.LoadAllCablesModel").GetMethod("Load", BindingFlags.Static | BindingFlags.NonPublic);

                var cables = (AllCablesModel)load.Invoke(null, new object[] { model.AllCablesModel, xml, model.AllInverterModel, model.SystemTypeInfo, true, false });

                Assert.True(cables.HasFeedMeterInOut);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A project file from before the economy JSON keeps its tariffs in a tariff XML, whose
        /// values are looked up by element name, each tariff from its own element: the demand
        /// tariff and a project's several production tariffs keep their own names and feed-in
        /// range values.
        /// </summary>
        [Fact]
        public void OlderFilesTariffsAreReadEachFromItsOwnElement()
        {
            try
            {
                NewProject();
                var path = Path.Combine(Path.GetTempPath(), "bravomex-test-tariffs.xml");
                File.WriteAllText(path, "<Tariffs><DemandTariffModel><Data><Name>Old tariff</Name></Data></DemandTariffModel><ProductionTariffModel><Data><Name>First</Name><FeedInTariff><RangeValues><Value>8</Value></RangeValues></FeedInTariff></Data></ProductionTariffModel>"
                    + "<ProductionTariffModel><Data><Name>Second</Name><FeedInTariff><RangeValues><Value>7</Value></RangeValues><RangeValues><Value>6</Value></RangeValues></FeedInTariff></Data></ProductionTariffModel></Tariffs>");

                typeof(Load).GetMethod("LoadOldTariffs", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { path, 6 });

                Assert.Equal("Old tariff", ProjectController.ProjectModel.EconomyModel.Data.DemandTariffModel.Data.Name);
                var tariffs = ProjectController.ProjectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels;
                Assert.Equal(new[] { "First", "Second" }, tariffs.Select(t => t.Data.Name));
                Assert.Equal(new[] { "8", "7 6" }, tariffs.Select(t => string.Join(" ", t.Data.FeedInTariff.RangeValues.Select(r => r.Value))));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A new project (also the one the program starts after a failed load) does not show the
        /// load errors of the project before it: a climate file missing there is not reported for the
        /// new one. The new project stops at its heating-load step (see above), after the reset.
        /// </summary>
        [Fact]
        public void NewProjectDropsTheEarlierProjectsLoadErrors()
        {
            try
            {
                QuareTix.PV.Main.ErrorHandling.SerializationError.Instance.SetMeteoFehler("Gone.wbv"); // as LoadMeteoModel does
                Record.Exception(() => Load.NewProject());

                Assert.Empty(QuareTix.PV.Main.ErrorHandling.SerializationError.Instance.GetFehlerID());
            }
            finally
            {
                QuareTix.PV.Main.ErrorHandling.SerializationError.Instance.ResetFehler();
                ProjectController.PMC = null;
            }
        }

        private static void FillAsThePagesDo(BravoMex.PV.Models.ProjectModel model)
        {
            model.BatterySystemModel.ListOfBatterySystems[0].BatterySystem.Company = new Company { Name = "Test Storage" };
            // The thermal page puts the chosen warm water profile in.
            double[] Flat(int n) => Enumerable.Repeat(1.0, n).ToArray();
            model.ThermalModel.Data.WarmwaterProfile = new WarmwaterProfile
            {
                Id = "Flat", Name = "Flat", Year = Flat(12), Week = Flat(7), Monday = Flat(24), Tuesday = Flat(24), Wednesday = Flat(24),
                Thursday = Flat(24), Friday = Flat(24), Saturday = Flat(24), Sunday = Flat(24),
            };
        }

        private static void LoadStep(string name, object argument) =>
            typeof(Load).GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new[] { argument });

        /// <summary>
        /// A new project of the first system type, made as ProjectController.NewProject makes it (see
        /// above), with the shipped default products that its InitDefaultProducts puts in where they
        /// can be read: the battery system, battery, stand-alone battery inverter and tariff entries
        /// are in the shipped database too, but their readers look their columns up by hidden names
        /// (013 TariffLoader, BatteryLoader, OffgridInverterLoader), so their template entries stay.
        /// </summary>
        internal static BravoMex.PV.Models.ProjectModel NewProject(SystemTypeId? systemType = null)
        {
            ProjectController.PMC = new ProjectModelController();
            var model = ProjectController.ProjectModel;
            new SetMeteoFileService().SetMeteoFile(model.MeteoModel, ProgramManagement.Paths.MeteoDefaultPath, ProgramManagement.Paths.PrjTempDir);
            var inverter = model.AllInverterModel.UsedInverters[0];
            var defaultInverter = ProjectController.GetDefaultDatabaseEntry<ProductsPVInverter>();
            inverter.Data.Inverter.Data.DbInverter = defaultInverter;
            inverter.Data.Inverter = new InverterWrapper(defaultInverter);
            inverter.AngleichenMppListe();
            model.BackupGeneratorModel.Data.ProductsGenerator = ProjectController.GetDefaultDatabaseEntry<ProductsGenerator>();
            model.ElectricVehiclesModel.ListOfCars[0].Data.CarAndStation = ProjectController.GetDefaultDatabaseEntry<ProductsCarAndStation>();
            model.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleModel.Data = ProjectController.GetDefaultDatabaseEntry<ProductsPVModule>();
            ProjectController.PMC.InitProjectModel(ProjectTypeList.GetListOfSystemTypes().First(x => systemType == null || x.Id == systemType), Einspeisekonzept.NotSpecified);
            ProgramManagement.Ini.GetType().GetMethod("LoadForTests").Invoke(ProgramManagement.Ini, null); // read at the start
            ProgramManagement.Ini.PvModuleDegradation.CopyTo(model.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleDegradationModel);
            return model;
        }

        /// <summary>
        /// Two off-grid clusters of one configuration (the cluster dialog's OK hands each cluster
        /// its own copy of the battery and battery inverter), and two battery system groups of
        /// which one is a copy of the other (the battery page's copy), list each product once in
        /// the database entries the project file is saved with (Save's CreateAndFillDbJsonFileInZip),
        /// by id and version as its modules and inverters are. The dialog's clusters take the stored
        /// battery protection, as a new project's first cluster does (they kept the model's own).
        /// </summary>
        [Fact]
        public void CopiedClustersAndBatterySystemsSaveTheirProductsOnce()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OffGridPVWithBackUp);
                var cluster = model.ClusterConfigurationModel.Data.Clusters[0].Data;
                var configuration = new List<Cluster> { new Cluster(1, cluster.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid, 1, 1, cluster.BatteryOffGridModel.Data.Battery, 1.0, 2) };
                ProgramManagement.Ini.Batterieschonbetrieb.SocStufe1 = "35";
                new ClustersPresenter(model.ClusterConfigurationModel).LeaveDialog(model.ClusterConfigurationModel, configuration);

                var offGrid = Save.GetDatabaseEntries(model);

                Assert.Equal(2, model.ClusterConfigurationModel.Data.Clusters.Count);
                Assert.All(model.ClusterConfigurationModel.Data.Clusters, clusterModel => Assert.Equal(35, clusterModel.Data.BatteryInverterOffGridModel.Data.SocStufe1.Value));
                Assert.Single(offGrid.Batteries);
                Assert.Single(offGrid.BatteryInvertersOffgrid);

                model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithBatteries);
                var groups = model.BatterySystemModel.ListOfBatterySystems;
                groups[0].BatterySystem.Battery = new ProductsBattery { Name = "Li 10" }; // as the database's systems hold theirs
                groups.Add(groups[0].Copy());

                var onGrid = Save.GetDatabaseEntries(model);

                Assert.Single(onGrid.BatterySystems);
                Assert.Equal("Li 10", Assert.Single(onGrid.Batteries).Name);
            }
            finally
            {
                ProgramManagement.Ini.GetType().GetMethod("LoadForTests").Invoke(ProgramManagement.Ini, null);
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// Two module types with one integrated power optimizer (one instance, as the database
        /// gives it) are saved, and the project is read back: the loaded database entries give
        /// each module its own copy of the optimizer, and the entries saved again (Save.
        /// GetDatabaseEntries) list the optimizer once, by id and version as the modules are.
        /// </summary>
        [Fact]
        public void ModulesSharingAnOptimizerSaveItOnceAfterLoading()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var optimizer = new GetDbEntriesService().GetDbEntry<ProductsPowerOptimizer>(Guid.Parse("bbbe7286-520d-4760-a53d-30fb101d2af5"), 1);
                var first = model.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleModel;
                var second = new ModuleAreaModel(Guid.NewGuid(), "North roof");
                model.PvGeneratorModel.Data.ModuleAreaList.Add(second);
                second.Data.PvModuleModel.Data = first.Data.Clone();
                second.Data.PvModuleModel.Data.Id = Guid.NewGuid();
                foreach (var module in new[] { first.Data, second.Data.PvModuleModel.Data })
                {
                    module.PowerOptimizer = optimizer;
                    module.PowerOptimizerId = optimizer.Id;
                    module.PowerOptimizerVersion = optimizer.Version;
                }
                FillAsThePagesDo(model);
                Save.SaveProjectNoZip();

                ProjectController.PMC = new ProjectModelController();
                typeof(Load).GetMethod("LoadDatabaseJson", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { ProgramManagement.Paths.DbJsonZipPath });
                Record.Exception(() => typeof(Load).GetMethod("LoadProjectXml", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { ProjectController.ProjectModel })); // stops at the thermal step (see ProjectFileTests)

                Assert.Equal(2, ProjectController.ProjectModel.PvGeneratorModel.GetDistinctPvModules().Count());
                Assert.Single(Save.GetDatabaseEntries(ProjectController.ProjectModel).PowerOptimizers);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The open and save dialogs of a project start in the folder SerializationManager keeps for
        /// them: the user's projects folder the first time, later the folder last used (it was
        /// worked out but never handed to the dialog). The program's filter text is a resource this
        /// build holds only by name, so a filter of the same form stands in.
        /// </summary>
        [Fact]
        public void ProjectDialogsStartInTheProjectsFolderThenInTheFolderLastUsed()
        {
            var startupDirectory = typeof(SerializationManager).GetField("_startupDirectory", BindingFlags.Static | BindingFlags.NonPublic);
            object kept = startupDirectory.GetValue(null);
            string filter = "Projects|*." + SerializationManager.PVProjectExtension;
            string InitialDirectoryOf(System.Func<string> show)
            {
                string directory = null;
                using (var closer = new System.Windows.Forms.Timer { Interval = 20 })
                {
                    closer.Tick += (sender, e) =>
                    {
                        if (directory != null) return; // a tick left over after this dialog closed leaves the next one alone
                        // the dialog's own form (found by its filter: tests outside this collection open forms too)
                        foreach (var form in System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>().ToList())
                        {
                            for (var type = form.GetType(); type != null && directory == null; type = type.BaseType)
                            {
                                directory = type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
                                    .Select(field => field.GetValue(form) as System.Windows.Forms.FileDialog).FirstOrDefault(dialog => dialog?.Filter == filter)?.InitialDirectory;
                            }
                            if (directory != null) { form.Close(); break; }
                        }
                    };
                    closer.Start();
                    Assert.Equal(string.Empty, show());
                }
                return directory;
            }
            try
            {
                NewProject();
                startupDirectory.SetValue(null, null);
                Assert.Equal(ProgramManagement.Paths.UserProjectsDir, InitialDirectoryOf(() => SerializationManager.ShowOpenFileDialog(filter)));

                startupDirectory.SetValue(null, Path.GetTempPath());
                Assert.Equal(Path.GetTempPath(), InitialDirectoryOf(() => SerializationManager.ShowSaveFileDialog(filter)));
            }
            finally
            {
                startupDirectory.SetValue(null, kept);
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// Loading a project (Load.SaveTariffsSelectedInCurrentProject, as Load.LoadProjectData calls
        /// it) keeps a feed-in tariff's database entry when the project's tariff data match it: the
        /// comparison leaves out the tariff's calculated results (Results), as it leaves out the
        /// project-side HeatPumps and InUseFrom. Compared as objects they never matched, so every
        /// loaded feed-in tariff was replaced by one rebuilt from the project data, with the fixed
        /// company id of the rebuild (the default company in its place) instead of its own.
        /// </summary>
        [Fact]
        public void LoadedFeedInTariffMatchingItsEntryKeepsTheEntry()
        {
            var entries = Load.DatabaseEntries;
            try
            {
                var model = NewProject();
                var country = BravoMex.PV.Main.Controller.Database.Controller.GetCountries().First(c => c.IsoCode == "DEU");
                var company = new Company { Id = Guid.NewGuid(), Name = "Grid operator" };
                var tariff = new ProductionTariff
                {
                    Id = Guid.NewGuid(), Version = 1, Name = "Feed-in", CountryId = country.Id, Country = country,
                    PayoutDuration = 20, PublishedAt = new DateTime(2020, 1, 1), CompanyId = company.Id, Company = company
                };
                var feedIn = new TariffConcept { Id = Guid.NewGuid(), Concept = 0, TariffUnit = "TariffUnitElectricityTariff" };
                feedIn.TariffRangeValues = new List<TariffRangeValue>
                {
                    new TariffRangeValue { Id = Guid.NewGuid(), TariffConceptId = feedIn.Id, Key = 0, Value = 0.08, Range = 100 }
                };
                tariff.TariffConcepts = new List<TariffConcept> { feedIn };
                Load.DatabaseEntries = new BravoMex.PV.Main.ProjectManagement.Serialization.DatabaseEntries { Source = BravoMex.PV.Main.ProjectManagement.Serialization.DatabaseEntries.DataSource.Json };
                Load.DatabaseEntries.ProductionTariffs.Add(tariff);
                model.EconomyModel.Data.ProductionTariffList.ProductionTariffModels =
                    new List<ProductionTariffModel> { BravoMex.PV.Main.ProjectManagement.Economy.TariffMapper.MapTariffToOldTariffModel(tariff) };

                typeof(Load).GetMethod("SaveTariffsSelectedInCurrentProject", BindingFlags.Static | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { model.EconomyModel.Data });

                var kept = Assert.Single(Load.DatabaseEntries.ProductionTariffs);
                Assert.Equal(company.Id, kept.CompanyId);
                Assert.Same(tariff, kept);
            }
            finally
            {
                Load.DatabaseEntries = entries;
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A configuration of two cluster kinds (one and two battery inverters per cluster) taken
        /// with the cluster dialog's OK (ClustersPresenter.LeaveDialog) numbers its clusters over the
        /// whole configuration, as the cluster page numbers them and as a copied cluster is named
        /// (Count + 1): the second kind's cluster was named "Cluster 1" again, so the off-grid
        /// results' per-cluster series and the check messages named two clusters alike.
        /// </summary>
        [Fact]
        public void ClustersOfTwoKindsFromTheDialogAreNumberedThrough()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OffGridPVWithBackUp);
                var cluster = model.ClusterConfigurationModel.Data.Clusters[0].Data;
                var inverter = cluster.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid;
                var battery = cluster.BatteryOffGridModel.Data.Battery;
                var configuration = new List<Cluster>
                {
                    new Cluster(1, inverter, 1, 1, battery, 0.5, 1),
                    new Cluster(2, inverter, 1, 2, battery, 0.5, 1),
                };

                new ClustersPresenter(model.ClusterConfigurationModel).LeaveDialog(model.ClusterConfigurationModel, configuration);

                var names = model.ClusterConfigurationModel.Data.Clusters.Select(c => c.Data.ClusterName).ToList();
                Assert.Equal(new[] { new ClusterModel("1").Data.ClusterName, new ClusterModel("2").Data.ClusterName }, names);
            }
            finally
            {
                ProgramManagement.Ini.GetType().GetMethod("LoadForTests").Invoke(ProgramManagement.Ini, null);
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A project saved with its IV curves (the setting "save IV curves", results of the current
        /// plant) takes the IV curve files into its project file from the folders the IV curve page,
        /// diagram editor and report read them from (ResultsPresenterIvCurves: the project temp
        /// folder's "kennlinien" for the shaded curves, "kennlinien_diff" for the unshaded), so they
        /// are there again when the project is opened (Save zipped "KENNLINIE" and "KLDIA", folders
        /// nothing writes).
        /// </summary>
        [Fact]
        public void SavedProjectKeepsItsIvCurves()
        {
            var saveIvCurves = ProgramManagement.Ini.Results.SaveIVCurves;
            var curveFolders = new[] { "kennlinien", "kennlinien_diff" };
            string folder = Path.Combine(Path.GetTempPath(), "h2517-save");
            string zipTempName = Path.Combine(Directory.GetParent(ProgramManagement.Paths.PrjTempDir).FullName, "IvCurves.alsavex");
            try
            {
                var model = ProjectFileTests.NewProject();
                FillAsThePagesDo(model);
                model.ResultModel.SimulationResultsModel.Data.ModelString = new QuareTix.PV.Main.Simulation.SimulationFrameworkController().GetHashFromPlant(); // results of this plant
                ProgramManagement.Ini.Results.SaveIVCurves = true;
                foreach (var curves in curveFolders)
                {
                    Directory.CreateDirectory(Path.Combine(ProgramManagement.Paths.PrjTempDir, curves));
                    File.WriteAllText(Path.Combine(ProgramManagement.Paths.PrjTempDir, curves, "Tracker 0-0-0 MPP.Strang.txt"), "36000\tcurve\n");
                }
                Directory.CreateDirectory(folder);

                Save.SaveProjectAndZip(Path.Combine(folder, "IvCurves.alsavex"));

                using (var zip = System.IO.Compression.ZipFile.OpenRead(zipTempName))
                {
                    var entries = zip.Entries.Select(e => e.FullName.Replace('\\', '/')).ToList();
                    Assert.Contains("kennlinien/Tracker 0-0-0 MPP.Strang.txt", entries);
                    Assert.Contains("kennlinien_diff/Tracker 0-0-0 MPP.Strang.txt", entries);
                }
            }
            finally
            {
                ProgramManagement.Ini.Results.SaveIVCurves = saveIvCurves;
                foreach (var curves in curveFolders)
                {
                    if (Directory.Exists(Path.Combine(ProgramManagement.Paths.PrjTempDir, curves))) Directory.Delete(Path.Combine(ProgramManagement.Paths.PrjTempDir, curves), true);
                }
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
                File.Delete(zipTempName);
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A new project is saved before its thermal page has put a warm water profile in (the page
        /// does so only when it is made or its profile choice changes): the project's own new
        /// profile is saved and read back like every other thermal value (Save.SaveThermalSystem
        /// and LoadThermalModel take each of its series).
        /// </summary>
        [Fact]
        public void NewProjectIsSavedAndLoadedWithItsDefaultWarmWaterProfile()
        {
            try
            {
                var model = NewProject();
                model.BatterySystemModel.ListOfBatterySystems[0].BatterySystem.Company = new Company { Name = "Test Storage" };

                Assert.Null(Record.Exception(() => Save.SaveProjectNoZip()));

                ProjectController.PMC = new ProjectModelController();
                LoadStep("LoadDatabaseJson", ProgramManagement.Paths.DbJsonZipPath);
                var error = Record.Exception(() => LoadStep("LoadProjectXml", ProjectController.ProjectModel));
                if (error != null)
                {
                    // past the profile, at the heating-load step (see ProjectFileTests)
                    Assert.Contains("ThermalSystemService.SetHeatLoadOrHeatingEnergy", error.InnerException.StackTrace);
                }
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A module area's monthly albedo, which the losses page takes in percent with a decimal
        /// (20.5 % is kept as 0.205, as the monthly soiling beside it), is read back from the
        /// project file with that decimal, as the monthly soiling and the yearly albedo are (it
        /// was rounded to whole percent, so June's 20.5 % came back as 20 %).
        /// </summary>
        [Fact]
        public void MonthlyAlbedoKeepsItsDecimalThroughSaveAndLoad()
        {
            try
            {
                var model = NewProject();
                var losses = model.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleLossesModel.Data;
                losses.HasAlbedoMonthlyValues = true;
                losses.AlbedoMonthlyValues[5] = 0.205;
                FillAsThePagesDo(model);

                Save.SaveProjectNoZip();

                ProjectController.PMC = new ProjectModelController();
                LoadStep("LoadDatabaseJson", ProgramManagement.Paths.DbJsonZipPath);
                Record.Exception(() => LoadStep("LoadProjectXml", ProjectController.ProjectModel)); // stops at the thermal step (see ProjectFileTests)
                Assert.Equal(0.205, ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleLossesModel.Data.AlbedoMonthlyValues[5], 6);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The customer's address is read back from a project file that holds no site address for
        /// the plant (LoadProjectInfoModel read it only together with the site address).
        /// </summary>
        [Fact]
        public void CustomerAddressIsLoadedWithoutASiteAddress()
        {
            try
            {
                var model = NewProject();
                model.ProjectInfoModel.Data.AnlagenStandort.Value = null;
                model.ProjectInfoModel.Data.CustomerDetails.Data.KundenAdresse.Value = "Hauptstr. 1, Berlin";
                FillAsThePagesDo(model);

                Save.SaveProjectNoZip();

                ProjectController.PMC = new ProjectModelController();
                LoadStep("LoadDatabaseJson", ProgramManagement.Paths.DbJsonZipPath);
                Record.Exception(() => LoadStep("LoadProjectXml", ProjectController.ProjectModel)); // stops at the thermal step (see ProjectFileTests)
                Assert.Equal("Hauptstr. 1, Berlin", ProjectController.ProjectModel.ProjectInfoModel.Data.CustomerDetails.Data.KundenAdresse.Value);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A new project started right after another (in the same second) gets a project temp folder
        /// of its own: the picture the first project's page copied into its temp folder is not the
        /// second one's picture (the report's cover and Save take it from there). The folders were
        /// named by the time to the second, so both projects shared one folder.
        /// </summary>
        [Fact]
        public void NewProjectRightAfterAnotherGetsATempFolderOfItsOwn()
        {
            try
            {
                while (DateTime.Now.Millisecond > 100)
                {
                    System.Threading.Thread.Sleep(5); // both started within one second
                }

                Record.Exception(() => Load.NewProject());
                File.WriteAllText(ProgramManagement.Paths.ProjectImageFilePath, "jpg"); // as ucProject copies a chosen picture
                Record.Exception(() => Load.NewProject());

                Assert.False(File.Exists(ProgramManagement.Paths.ProjectImageFilePath));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A project saved with its IV curves (the shaded curves in "kennlinien", the unshaded
        /// ones under the same file names in "kennlinien_diff") and not changed since needs no
        /// save: each file of the last save is paired with the same file now (it was paired with
        /// the first file of its name, the other folder's curve, so closing asked to save).
        /// </summary>
        [Fact]
        public void SavedProjectWithIvCurves_NeedsNoSave()
        {
            var curveFolders = new[] { "kennlinien", "kennlinien_diff" };
            try
            {
                var model = NewProject();
                FillAsThePagesDo(model);
                foreach (var curves in curveFolders)
                {
                    Directory.CreateDirectory(Path.Combine(ProgramManagement.Paths.PrjTempDir, curves));
                    File.WriteAllText(Path.Combine(ProgramManagement.Paths.PrjTempDir, curves, "Tracker 0-0-0 MPP.Strang.txt"),
                        curves == "kennlinien" ? "36000\tshaded\n" : "36000\tunshaded\n");
                }
                Save.SaveProjectNoZip();

                Assert.False(Save.SaveNeeded());
                File.AppendAllText(Path.Combine(ProgramManagement.Paths.PrjTempDir, "kennlinien", "Tracker 0-0-0 MPP.Strang.txt"), "36001\tshaded\n");
                Assert.True(Save.SaveNeeded()); // a changed curve asks for a save
            }
            finally
            {
                foreach (var curves in curveFolders)
                {
                    string folder = Path.Combine(ProgramManagement.Paths.PrjTempDir, curves);
                    if (Directory.Exists(folder)) Directory.Delete(folder, true);
                }
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A saved result's monthly values are read back from the project's results file as the
        /// doubles they were written as, as its yearly value is: a 10 MWp plant's June feed-in of
        /// 1,000,000.16 kWh (3600000576000 J) came back through single precision as
        /// 3600000483328 J, so the results table's month showed 1,000,000.1 kWh instead of
        /// 1,000,000.2 kWh after the project was opened again.
        /// </summary>
        [Fact]
        public void LargePlantsMonthlyEnergyKeepsItsValueThroughSaveAndLoad()
        {
            try
            {
                var model = NewProject();
                FillAsThePagesDo(model);
                var results = model.ResultModel.SimulationResultsModel;
                results.Data.ModelString = "simulated";
                results.Data.ResultsConsumption.GridFeedIn.MonthlyValuesSI[5] = 1000000.16 * 3.6e6;

                Save.SaveProjectNoZip();
                var loaded = new LoadSimResults().Load(ProgramManagement.Paths.SimResultsXmlPath);

                var june = loaded.Data.ResultsConsumption.GridFeedIn;
                Assert.Equal(1000000.16 * 3.6e6, june.MonthlyValuesSI[5]);
                Assert.Equal(results.Data.ResultsConsumption.GridFeedIn.MonthlyValuesInCurrentUnitSystem()[5], june.MonthlyValuesInCurrentUnitSystem()[5]);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A project saved by the program (Save.SaveProjectAndZip, whose archive stops short of
        /// its target at the zip entry check, a hidden string in 026 Zipper) passes the program's
        /// own version check when it is opened: Load.UnzipAndLoadProject goes on to the same zip
        /// entry check, which reports it as corrupt (it was refused as from another program).
        /// </summary>
        [Fact]
        public void SavedProjectPassesTheProgramsOwnVersionCheck()
        {
            string folder = Path.Combine(Path.GetTempPath(), "bravomex-version-check");
            string zipTempName = Path.Combine(Directory.GetParent(ProgramManagement.Paths.PrjTempDir).FullName, "Version check." + SerializationManager.PVProjectExtension);
            try
            {
                FillAsThePagesDo(NewProject());
                Directory.CreateDirectory(folder);
                Save.SaveProjectAndZip(Path.Combine(folder, Path.GetFileName(zipTempName)));
                Load.WithMessageBox = false;

                Assert.Equal(Load.LoadError.FileCorrupt, Load.UnzipAndLoadProject(zipTempName).Error);
            }
            finally
            {
                Load.WithMessageBox = true;
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
                File.Delete(zipTempName);
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// An autosave run (Autosave.ForceOnce, as its timer calls it) writes the project into the
        /// autosave folder under a name that Windows and Linux take (the time in brackets had the
        /// culture's '/' and ':'), and the next start (Autosave.Init, as the main form calls it
        /// once the run before has ended) offers that file as abandoned, by the machine hash in
        /// its name.
        /// </summary>
        [Fact]
        public void AutosaveWritesItsFileAndTheNextStartOffersIt()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            string folder = ProgramManagement.Paths.AutosaveDir;
            bool made = !Directory.Exists(folder);
            Directory.CreateDirectory(folder); // as the start makes it
            var before = Directory.GetFiles(folder);
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
                FillAsThePagesDo(NewProject());

                QuareTix.PV.Main.Model.Serialization.Autosave.ForceOnce();
                string file = Assert.Single(Directory.GetFiles(folder).Except(before));
                Assert.True(Path.GetFileName(file).IndexOfAny(":*?\"<>|".ToCharArray()) < 0, file);
                QuareTix.PV.Main.Model.Serialization.Autosave.Init(true);

                Assert.Contains(file, QuareTix.PV.Main.Model.Serialization.Autosave.GetFileListAbandoned());
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                QuareTix.PV.Main.Model.Serialization.Autosave.Deinit();
                foreach (string file in Directory.GetFiles(folder).Except(before)) File.Delete(file);
                if (made) Directory.Delete(folder, true);
                ProjectController.PMC = null;
            }
        }
    }
}
