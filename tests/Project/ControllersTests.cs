using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Plans;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using QuareTix.PV.Main.WorkflowManager;
using QuareTix.PV.Serialization1;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class ControllersTests
    {
        /// <summary>
        /// The parts list of a 3D project takes the mounting system's parts from the 3D view's
        /// part files; a part listed twice is summed into one row, and the rows are numbered
        /// straight on after the module and inverter rows. A part the user hides (the grid's
        /// "visible" cell) stays hidden, and a part the user pins stays pinned, when the list is made
        /// again, as the other rows do. A pinned part that the part files leave out stays as the user's own row; once they list it again,
        /// making the list twice gives the same quantities (it was added to the kept row each time).
        /// </summary>
        [Fact]
        public void PartsListNumbersTheMountingPartsStraightOn()
        {
            string projectData = ProgramManagement.Paths.Visu3DProjDatenPath;
            string partsFile = Path.Combine(ProgramManagement.Paths.Visu3dDirPath, "k2-test.json");
            try
            {
                var model = ProjectFileTests.NewProject();
                model.SystemTypeInfo.Data.CurrentSystemType = new SystemType(SystemTypeId.OnGridPremium3d);
                Directory.CreateDirectory(ProgramManagement.Paths.Visu3dDirPath);
                using (var writer = new StreamWriter(projectData))
                    new XmlSerializer(typeof(ProjektDaten_XML)).Serialize(writer, new ProjektDaten_XML { K2SysJsons = new[] { new K2SysJsonsType { DateiName = "k2-test.json" } } });
                File.WriteAllText(partsFile, "{ \"Punkte\": [ { \"ArtNr\": \"R1\", \"Menge\": 4, \"ArtBezeichnung\": \"Rail\" }, " +
                    "{ \"ArtNr\": \"R1\", \"Menge\": 2, \"ArtBezeichnung\": \"Rail\" }, { \"ArtNr\": \"C1\", \"Menge\": 8, \"ArtBezeichnung\": \"Clamp\" } ] }");

                var controller = new StuecklistenController(model);
                controller.GenerateStueckliste();

                var rows = model.StuecklistenModel.Liste;
                Assert.Equal(new[] { "R1", "C1" }, rows.Skip(rows.Count - 2).Select(x => x.ID));
                Assert.Equal(6, rows[rows.Count - 2].Menge);
                Assert.Equal(Enumerable.Range(1, rows.Count), rows.Select(x => x.Position));
                rows.Single(x => x.ID == "R1").IsVisible = false;
                controller.ExtractArticles();
                controller.GenerateStueckliste();
                Assert.False(model.StuecklistenModel.Liste.Single(x => x.ID == "R1").IsVisible);

                model.StuecklistenModel.Liste.Single(x => x.ID == "R1").IsFixiert = true; // the pin cell
                controller.ExtractArticles();
                controller.GenerateStueckliste(); // the plan page shown again
                controller.ExtractArticles();
                Assert.True(model.StuecklistenModel.Liste.Single(x => x.ID == "R1").IsFixiert);
                string parts = File.ReadAllText(partsFile);
                File.Delete(partsFile); // the mounting system taken out in the 3D view
                controller.GenerateStueckliste();
                File.WriteAllText(partsFile, parts); // and put in again
                controller.GenerateStueckliste();
                var quantities = model.StuecklistenModel.Liste.Where(x => x.ID == "R1").Select(x => x.Menge).ToList();
                controller.GenerateStueckliste();
                Assert.Equal(quantities, model.StuecklistenModel.Liste.Where(x => x.ID == "R1").Select(x => x.Menge));
            }
            finally
            {
                File.Delete(projectData);
                File.Delete(partsFile);
                QuareTix.PV.Main.ProjectController.PMC = null;
                ProgramManagement.Ini.GetType().GetMethod("LoadForTests").Invoke(ProgramManagement.Ini, null);
            }
        }

        /// <summary>
        /// The IV curve page's extra info for a logged tracker gives the irradiance on the module
        /// and its diffuse share at the curve's time from the hourly results (the month view takes
        /// hourly values, given per second of the hour), each list without its trailing comma.
        /// </summary>
        [Fact]
        public void IvCurveInfoGivesTheIrradianceAtTheCurvesTime()
        {
            var map = ResultsToFileWriteController.LogNameToSignalMap;
            var logging = ProgramManagement.Ini.Results.WithIvCurves;
            string curves = ProgramManagement.Paths.PrjTempDir + "\\kennlinien";
            try
            {
                var model = ProjectFileTests.NewProject();
                var module = new ResultsPVModule();
                module.IrradiationOnTiltedPlane.SignalName = "iv-test-global";
                module.DiffuseIrradiationOnTiltedPlane.SignalName = "iv-test-diffuse";
                model.ResultModel.SimulationResultsModel.Data.ResultsPVModule.Add(module);
                ResultsToFileWriteController.LogNameToSignalMap = new System.Collections.Generic.Dictionary<string, string> { { "G", "iv-test-global" }, { "D", "iv-test-diffuse" } };
                File.WriteAllLines(ProgramManagement.Paths.SimResultsHourlyPath, new[] { "t;G;D", "s;Wh/m2;Wh/m2" }
                    .Concat(Enumerable.Range(1, 744).Select(h => $"{h * 3600};{400 * 3600};{100 * 3600}")));
                Directory.CreateDirectory(curves);
                File.WriteAllText(Path.Combine(curves, "Tracker 0-0-0 MPP.Strang.txt"), "36000\tcurve\n");
                ProgramManagement.Ini.Results.WithIvCurves = BravoMex.PV.Main.ProgramManagement.Internal.Ini.IvLoggingEnum.All;

                var info = QuareTix.PV.Main.Model.ResultsPresenterIvCurves.GetIvCurvesZusatzInfo(new DateTime(2014, 1, 1), true, "iv-test").Values.First()[36000];

                Assert.EndsWith(" = 400", info.Global);
                Assert.EndsWith(" = 25", info.Diffusanteil);
            }
            finally
            {
                ResultsToFileWriteController.LogNameToSignalMap = map;
                ProgramManagement.Ini.Results.WithIvCurves = logging;
                if (Directory.Exists(curves)) Directory.Delete(curves, true);
                File.Delete(ProgramManagement.Paths.SimResultsHourlyPath);
                QuareTix.PV.Main.Model.ResultsPresenterIvCurves.Dispose();
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The horizon table lists its points by azimuth (018 Horizon.FillDataGrid), and the
        /// presenter edits and deletes the point in the row it is given: with the north point added
        /// after a typed south point, row 1 is the south point and row 0 the north point.
        /// </summary>
        [Fact]
        public void HorizonTableRowsAreEditedAndDeletedInAzimuthOrder()
        {
            var shading = new ShadingModel();
            var presenter = new QuareTix.PV.Main.PvField.HorizonPresenter(shading.Data, new ClimateLocationModel { Data = { LatitudeInDegrees = 52 } });
            Assert.True(presenter.ValidatePoint(0, "180", "10"));
            shading.AddZeroPoint(true);

            Assert.True(presenter.ValidatePoint(1, "180", "12"));
            presenter.RemoveEntry(0);
            Assert.Equal(new[] { 180 }, presenter.HorizonList.Keys);
            Assert.Equal(12, presenter.HorizonList[180]);
        }

        /// <summary>
        /// A pasted horizon line whose azimuth has a decimal part (HorizonPresenter.ReadHorizonFromClipboard)
        /// is reported as outside the azimuth range, and the lines after it are still taken.
        /// </summary>
        [Fact]
        public void PastedHorizonPointWithADecimalAzimuthIsReportedAndThePasteGoesOn()
        {
            var shading = new ShadingModel();
            var presenter = new QuareTix.PV.Main.PvField.HorizonPresenter(shading.Data, new ClimateLocationModel { Data = { LatitudeInDegrees = 52 } });

            string errors = presenter.ReadHorizonFromClipboard(0, "90.5\t10\n180\t12\n");

            Assert.Equal(string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Horizon_Winkelgrenzen, 0, 359) + "\n", errors);
            Assert.Equal(12, presenter.HorizonList[180]);
        }

        /// <summary>
        /// The back step of a page that the system type no longer reaches (MainPages, after the
        /// type was changed on it) gives no page, as the first reachable page's does.
        /// </summary>
        [Fact]
        public void PageTheSystemTypeNoLongerReachesHasNoPreviousPage()
        {
            try
            {
                ProjectFileTests.NewProject(SystemTypeId.OffGridPV);
                var mainPages = typeof(StatusReporter).Assembly.GetType("QuareTix.PV.Main.WorkflowManager.MainPages");
                mainPages.GetMethod("Init").Invoke(null, new object[] { null, null });
                mainPages.GetMethod("UpdateReachability").Invoke(null, null);

                Assert.Equal(string.Empty, mainPages.GetMethod("PreviousReachablePageName").Invoke(null, new object[] { nameof(BravoMex.PV.Main.MainPagesEnum.ucBatterySystem) }));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The status panel's summary (StatusReporter) of an off-grid project lists its economy,
        /// the off-grid investment cost, under the economy page such a project reaches, and its
        /// clusters' total power in kW (the battery inverters' power, as the clusters page gives it).
        /// The cost is in the user's currency, as the off-grid economy results give it.
        /// </summary>
        [Fact]
        public void StatusSummaryOfAnOffGridProjectListsItsEconomy()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                var model = ProjectFileTests.NewProject(SystemTypeId.OffGridPV);
                var mainPages = typeof(StatusReporter).Assembly.GetType("QuareTix.PV.Main.WorkflowManager.MainPages");
                mainPages.GetMethod("Init").Invoke(null, new object[] { null, null });
                mainPages.GetMethod("UpdateReachability").Invoke(null, null);

                var status = new StatusReporter().StatusContent;

                Assert.Equal(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Investitionskosten, status[nameof(BravoMex.PV.Main.MainPagesEnum.ucEconomyOffGrid)][1].Text1);
                Assert.Equal(model.ClusterConfigurationModel.GesamtLeistungEineNachkommastelle + " kW", status[nameof(BravoMex.PV.Main.MainPagesEnum.ucClusters)][1].Text2);
                Assert.EndsWith(" $", status[nameof(BravoMex.PV.Main.MainPagesEnum.ucEconomyOffGrid)][1].Text2);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// An autosave backup, named with the autosave's file ending, is taken by the project
        /// loader that the autosave menu opens it with (the loader and the menu take only files
        /// with the project files' ending): a backup without a project in it is reported as corrupt.
        /// </summary>
        [Fact]
        public void AutosaveBackupIsTakenByTheProjectLoader()
        {
            string backup = Path.Combine(Path.GetTempPath(), "Plant.(backup).A1.B2." + QuareTix.PV.Main.Model.Serialization.Autosave.Extension);
            try
            {
                QuareTix.PV.Main.Serialization.Load.WithMessageBox = false;
                File.WriteAllBytes(backup, new byte[] { 0x50, 0x4B, 5, 6 }.Concat(new byte[18]).ToArray()); // an empty zip archive

                Assert.Equal(QuareTix.PV.Main.Serialization.Load.LoadError.FileCorrupt, QuareTix.PV.Main.Serialization.Load.UnzipAndLoadProject(backup).Error);
            }
            finally
            {
                QuareTix.PV.Main.Serialization.Load.WithMessageBox = true;
                File.Delete(backup);
            }
        }

        /// <summary>
        /// The consumption page's carpet plot (018 ucLastabwurf) draws a group's total consumption,
        /// which a quarter-hourly imported profile makes quarter-hourly (the page's time series
        /// takes 8760 values as hourly, 35040 as quarter-hourly): its last cell is the year's last
        /// quarter hour.
        /// </summary>
        [Fact]
        public void CarpetPlotOfAQuarterHourlyConsumptionCoversOneYear()
        {
            var series = new QuareTix.PV.Main.GUI.DataSeries("Total", "W", Enumerable.Range(0, 35040).Select(i => (double)i).ToList());
            using (var plot = new QuareTix.PV.Main.GUI.CarpetPlot())
            {
                plot.Draw(series, 1600, 800, false);
                var area = (System.Drawing.Rectangle)typeof(QuareTix.PV.Main.GUI.CarpetPlot).GetField("_plotArea", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(plot);

                var last = plot.GetDateAndValueFromXY(area.Right - 1, area.Bottom - 1);

                Assert.Equal(series.Start.AddMinutes(35039 * 15).ToString("g"), last.Key);
            }
        }

        /// <summary>
        /// The load-shedding page (018 ucLastabwurf) shows the total consumption as a carpet plot
        /// and as a time series starting on 1 January 2014, the year without a 29 February the
        /// program's charts use: the carpet plot's readout names the same date for a value as the
        /// time series does (it took today's year, so in a leap year every day from March on was
        /// named a day early).
        /// </summary>
        [Fact]
        public void CarpetPlotReadoutNamesTheDateTheTimeSeriesGivesTheSameValue()
        {
            var values = Enumerable.Range(0, 8760).Select(i => (double)i).ToList();
            var timeSeries = BravoMex.PV.Desktop.WinForms.ucGrafikAusgabe.CreateDataSeries(values, new DateTime(2014, 1, 1), 3600, 1, true);
            var series = new QuareTix.PV.Main.GUI.DataSeries("Total", "W", values);
            using (var plot = new QuareTix.PV.Main.GUI.CarpetPlot())
            {
                plot.Draw(series, 1600, 800, false);
                var area = (System.Drawing.Rectangle)typeof(QuareTix.PV.Main.GUI.CarpetPlot).GetField("_plotArea", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(plot);

                // day 59 (1 March), 12:00: value 59 * 24 + 12
                var readout = plot.GetDateAndValueFromXY(area.X + (int)(59.5 * area.Width / 365), area.Y + (int)(12.5 * area.Height / 24));

                var date = (DateTime)timeSeries.Values.Single(v => v.Value == 59 * 24 + 12).Key;
                Assert.Equal(date.ToString("g"), readout.Key);
            }
        }

        /// <summary>
        /// Taking a newer database version of a product into the project (the update dialog's
        /// CheckForNewerDbEntriesService.SetNewDbEntry) replaces a battery system product in the
        /// battery systems that hold it, as it replaces modules, inverters, cars and off-grid
        /// batteries: with two systems, updating the second one's product leaves the first its own.
        /// </summary>
        [Fact]
        public void NewerBatterySystemVersionReplacesOnlyTheSystemsHoldingIt()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithBatteries);
                var systems = model.BatterySystemModel.ListOfBatterySystems;
                var first = systems[0].BatterySystem;
                var oldEntry = new ProductsBatterySystemOngrid { Id = Guid.NewGuid(), Version = 1 };
                var newEntry = new ProductsBatterySystemOngrid { Id = oldEntry.Id, Version = 2 };
                systems.Add(new BatterySystemModelData { Name = "Second", BatterySystem = oldEntry });
                var entries = new BravoMex.PV.Main.ProjectManagement.Serialization.DatabaseEntries();
                entries.BatterySystems.Add(oldEntry);

                new BravoMex.PV.Main.ProjectManagement.Services.CheckForNewerDbEntriesService(ProgramManagement.Ini.Db.Users).SetNewDbEntry(oldEntry, newEntry, entries);

                Assert.Same(first, systems[0].BatterySystem);
                Assert.Same(newEntry, systems[1].BatterySystem);
                Assert.Same(newEntry, Assert.Single(entries.BatterySystems));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// Taking a newer database version of a feed-in tariff into the project (the update dialog's
        /// CheckForNewerDbEntriesService.SetNewDbEntry) replaces the tariff in the rows that hold it
        /// and keeps each row's "in use from" date, as the economy page does when a row's tariff is
        /// replaced; the row holding another tariff is left alone.
        /// </summary>
        [Fact]
        public void NewerFeedInTariffVersionKeepsTheRowsInUseFromDate()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var country = BravoMex.PV.Main.Controller.Database.Controller.GetCountries().First(c => c.IsoCode == "DEU");
                ProductionTariff Tariff(Guid id, int version) => new ProductionTariff
                {
                    Id = id, Version = version, Name = "Feed-in", CountryId = country.Id, Country = country,
                    PayoutDuration = 20, PublishedAt = new DateTime(2020, 1, 1)
                };
                var oldEntry = Tariff(Guid.NewGuid(), 1);
                var newEntry = Tariff(oldEntry.Id, 2);
                var first = BravoMex.PV.Main.ProjectManagement.Economy.TariffMapper.MapTariffToOldTariffModel(oldEntry);
                first.InUseFrom = new DateTime(2024, 1, 1);
                var second = BravoMex.PV.Main.ProjectManagement.Economy.TariffMapper.MapTariffToOldTariffModel(Tariff(Guid.NewGuid(), 1));
                second.InUseFrom = new DateTime(2030, 1, 1);
                var secondData = second.Data;
                model.EconomyModel.Data.ProductionTariffList.ProductionTariffModels = new System.Collections.Generic.List<ProductionTariffModel> { first, second };
                var entries = new BravoMex.PV.Main.ProjectManagement.Serialization.DatabaseEntries();
                entries.ProductionTariffs.Add(oldEntry);

                new BravoMex.PV.Main.ProjectManagement.Services.CheckForNewerDbEntriesService(ProgramManagement.Ini.Db.Users).SetNewDbEntry(oldEntry, newEntry, entries);

                Assert.Equal((2, new DateTime(2024, 1, 1)), (first.Data.Version, first.InUseFrom));
                Assert.Same(secondData, second.Data);
                Assert.Same(newEntry, Assert.Single(entries.ProductionTariffs));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The check for newer database versions (CheckForNewerDbEntriesService.GetOlderDatabaseEntries)
        /// pairs the project's entry first and the database's newer version second, as the update
        /// dialog and SetNewDbEntry take them: a module one version behind the database gives that
        /// pair.
        /// </summary>
        [Fact]
        public void OlderModuleVersionIsPairedWithTheNewerDatabaseVersion()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var latest = model.PvGeneratorModel.GetDistinctPvModules().First();
                var older = new ProductsPVModule { Id = latest.Id, Version = latest.Version - 1, DbUserId = latest.DbUserId };
                var entries = new BravoMex.PV.Main.ProjectManagement.Serialization.DatabaseEntries();
                entries.PVModules.Add(older);

                var pairs = new BravoMex.PV.Main.ProjectManagement.Services.CheckForNewerDbEntriesService(ProgramManagement.Ini.Db.Users).GetOlderDatabaseEntries(entries, false, false);

                var pair = Assert.Single(pairs);
                Assert.Same(older, pair.oldDbEntry);
                Assert.Equal(latest.Version, pair.newDbEntry.Version);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The results' chart editor (018 ucGrafikAusgabe) switched from 52 days from 1 June to
        /// weeks resets the start to 1 January (the picker shows it, the count stays 52): the line
        /// chart is handed the 52 weeks from 1 January, and Ctrl+Right moves it on one day to 2
        /// January, as every other way of setting the start moves the time axis with the picker
        /// (the axis kept 1 June, so the chart ran to 1 January 2015 and Ctrl+Right jumped to 2
        /// June). Under Mono the editor's constructor stops at the carpet plot's month list (hidden
        /// date format) after the boxes are filled; the rest is done as the constructor does it.
        /// </summary>
        [Fact]
        public void ChartEditorSwitchedToWeeksMovesOnFromTheResetStart()
        {
            var map = ResultsToFileWriteController.LogNameToSignalMap;
            var names = ResultsToFileWriteController.LogNames;
            try
            {
                var model = ProjectFileTests.NewProject();
                ResultsToFileWriteController.LogNameToSignalMap = new System.Collections.Generic.Dictionary<string, string> { { "P", "Week test [kW]" } };
                ResultsToFileWriteController.LogNames = new System.Collections.Generic.Dictionary<string, string> { { "Week test", "Week test [kW]" } };
                File.WriteAllLines(ProgramManagement.Paths.SimResultsHourlyPath, new[] { "t;P", "s;kW" }
                    .Concat(Enumerable.Range(1, 8760).Select(h => $"{h * 3600};{h}")));
                model.ResultModel.LastSelectedChart.ChartStart = new DateTime(2014, 6, 1);
                model.ResultModel.LastSelectedChart.IntervalCount = 52;
                model.ResultModel.LastSelectedChart.LastSelectedChartCurves.Add("P", System.Drawing.Color.Red);
                var type = typeof(BravoMex.PV.Desktop.WinForms.ucGrafikAusgabe);
                var page = (BravoMex.PV.Desktop.WinForms.ucGrafikAusgabe)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(type);
                Record.Exception(() => type.GetConstructor(new[] { typeof(string) }).Invoke(page, new object[] { "" }));
                T Field<T>(string name) => (T)type.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(page);
                type.GetMethod("InitializeZeitScrollbar", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(page, new object[] { Field<System.Windows.Forms.DateTimePicker>("NTP_Datum") });
                Field<System.Windows.Forms.DateTimePicker>("NTP_Datum").Value = page.TimeAxis.StartTime;
                page.SetLastSelectedCharts();
                type.GetField("_disableEvents", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(page, false);
                var editor = Field<BravoMex.PV.Main.Controller.DiagrammeditorController>("_dMditorController");
                using (var host = new System.Windows.Forms.Form())
                {
                    host.Controls.Add(page);
                    host.Show();

                    // (Mono's chart has no titles, so each redraw stops after handing the editor its time range)
                    Record.Exception(() => Field<System.Windows.Forms.ComboBox>("cmbZeitAusgebenIn").SelectedIndex = 1);
                    Assert.Equal(new[] { new DateTime(2014, 1, 1), new DateTime(2014, 12, 31) }, new[] { editor.Von_Liniendiagramm, editor.Bis_Liniendiagramm });

                    Record.Exception(() => page.chartPV_KeyDown(null, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Right)));
                    Assert.Equal(new DateTime(2014, 1, 2), editor.Von_Liniendiagramm);
                }
            }
            finally
            {
                ResultsToFileWriteController.LogNameToSignalMap = map;
                ResultsToFileWriteController.LogNames = names;
                File.Delete(ProgramManagement.Paths.SimResultsHourlyPath);
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// Two horizon points pasted at the table's first row (018 Horizon's paste) replace the
        /// points of the first two rows as the table lists them (0° and 90°): 180° stays. Row 1 was
        /// counted after the first line had moved its point to the end, so 90° stayed and 180° went.
        /// </summary>
        [Fact]
        public void HorizonPasteReplacesTheRowsTheTableListed()
        {
            var shading = new ShadingModel();
            var presenter = new QuareTix.PV.Main.PvField.HorizonPresenter(shading.Data, new ClimateLocationModel { Data = { LatitudeInDegrees = 52 } });
            Assert.True(presenter.ValidatePoint(0, "0", "5"));
            Assert.True(presenter.ValidatePoint(1, "90", "5"));
            Assert.True(presenter.ValidatePoint(2, "180", "5"));

            Assert.Equal(string.Empty, presenter.ReadHorizonFromClipboard(0, "200\t10\n210\t10"));

            Assert.Equal(new[] { 180, 200, 210 }, presenter.HorizonList.Keys.OrderBy(k => k));
            Assert.Equal(5, presenter.HorizonList[180]);
        }
    }
}
