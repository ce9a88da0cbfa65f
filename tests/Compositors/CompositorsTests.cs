using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Common.InterfaceImplementations;
using BravoMex.PV.GUI.Compositors.Plans;
using BravoMex.PV.GUI.Compositors.Plans.Controller;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using DocumentFormat.OpenXml.Packaging;
using Xunit;

namespace BravoMex.PV.Tests.Compositors
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;

    /// <summary>
    /// Plans of 017 made from a small project: one module area on one inverter. The program is set
    /// up once for all tests that share its statics (collection "Project").
    /// </summary>
    [Collection("Project")]
    public class PlansTests
    {
        private class UserData : IUserData
        {
            public string Ansprechpartner { get; set; } = "Ann Planner";
            public string Unternehmen { get; set; } = "Planning Ltd";
            public string Adresse1 { get; set; } = "1 Main Street";
            public string Adresse2 { get; set; } = "Springfield";
            public string Land { get; set; } = "DE";
            public string Telefon { get; set; }
            public string Telefax { get; set; }
            public string EMail { get; set; }
            public string Bildpfad { get; set; }
        }

        internal static ProjectModel SmallProject()
        {
            var project = new ProjectModel();
            project.ProjectInfoModel.Data.Projekttitel.Value = "Test project";
            var area = project.PvGeneratorModel.Data.ModuleAreaList[0];
            area.Data.Name = "South roof";
            var module = area.Data.PvModuleModel.Data;
            module.Name = "TM-400";
            module.Company = new Company { Name = "Test Solar" };
            module.SpecifiedOutputPower = 400;
            var inverter = project.AllInverterModel.UsedInverters[0].Data.Inverter.Data.DbInverter;
            inverter.Name = "TI-5000";
            inverter.Company = new Company { Name = "Test Inverters" };
            inverter.AC_PowerRating = 5000;
            inverter.NumberOfPhases = 3;
            inverter.MPPT1_NrOf = 1;
            return project;
        }

        [Fact]
        public void CircuitDiagram_SvgHoldsModuleAreaAndInverter()
        {
            var dir = Path.Combine(Path.GetTempPath(), "compositors-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var svgPath = Path.Combine(dir, "CircuitDiagram.svg");
            var controller = new CircuitDiagramController(svgPath, new UserData(), dir, "rsvg-convert");
            var project = SmallProject();
            project.ProjectInfoModel.Data.AnlagenStandort.Value = "9 Field Lane\r\nRivertown";

            controller.CreateCircuitDiagram(project, new PageProperties(PaperFormat.DINA3) { IsLandscape = true },
                FitOption.None, ColorOption.None, true, PlanLegendPosition.Bottom, Color.Black, false, ConsumersDrawingOption.Single);

            var svg = File.ReadAllText(svgPath);
            Assert.Contains("South roof", svg);
            Assert.Contains("TM-400", svg);
            Assert.Contains("1 x 9", svg);
            Assert.Contains("TI-5000", svg);
            Assert.Contains("TM-400RS_Klammer_Auf400 RS_WpRS_Klammer_Zu", svg);
            Assert.Contains("Test project", svg);
            Assert.Contains("Planning Ltd", svg);
            Assert.Contains(">Rivertown<", svg);

            var png = Path.Combine(dir, "CircuitDiagram.png");
            Assert.True(controller.ConvertCircuitDiagramToPng(png));
            Assert.True(new FileInfo(png).Length > 0);
        }

        /// <summary>
        /// The circuit diagram drawn with the stored settings of a new installation fills the PV
        /// areas in their colour (the settings' default is the fill option, as the drawer reads
        /// its "Color" flag; it was the coloured-cables option, leaving them white).
        /// </summary>
        [Fact]
        public void CircuitDiagram_StoredDefaultSettingsFillTheModuleAreas()
        {
            var svgPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".svg");
            var settings = new BravoMex.PV.Main.ProgramManagement.Internal.Ini.SchaltplanConfig(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml"));

            new CircuitDiagramController(svgPath, new UserData(), Path.GetTempPath(), "rsvg-convert").CreateCircuitDiagram(SmallProject(), settings, false);

            Assert.Contains("#8EABCE", File.ReadAllText(svgPath), StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void CircuitDiagram_WithoutPlanElementsKeepsTheFeedMeter()
        {
            var svgPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".svg");
            var project = SmallProject();
            project.AllCablesModel.SecurityDevices_BeforeConsumer = new List<SecurityDevice> { new SecurityDevice(PlanElementType.Fuse), new SecurityDevice(PlanElementType.ElectricMeter_Uni) };

            new CircuitDiagramController(svgPath, new UserData(), Path.GetTempPath(), "rsvg-convert").CreateCircuitDiagram(project, new PageProperties(PaperFormat.DINA4) { IsLandscape = true },
                FitOption.None, ColorOption.None, false, PlanLegendPosition.Bottom, Color.Black, false, ConsumersDrawingOption.Single);

            var svg = File.ReadAllText(svgPath);
            Assert.Contains("RS_Einspeisezähler", svg);
            Assert.DoesNotContain("RS_Sicherung", svg);
        }

        /// <summary>
        /// A consumer's peak power of 1000 W or more reads "P = " and the power, as below 1000 W
        /// (the line read only "1.5 kW"); a pump of 1234.5 W all year gives W = 10814 kWh. "Consumers
        /// individually" draws each consumer (it drew their sum, and the summed option each one).
        /// </summary>
        [Fact]
        public void CircuitDiagram_ConsumerPeakPowerFromOneKilowattIsNamedP()
        {
            try
            {
                var project = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                var pump = new DelphiConsumptionModel(true).Data;
                pump.Name = "Pump";
                for (int i = 0; i < pump.Values.Data.Count; i++)
                {
                    pump.Values.Data[i] = i == 100 ? 1500 : 1234.5;
                }
                project.ConsumptionModel.Data.ConsumptionGroups[0].Data.Einzelverbraucher.Add(pump);
                var svgPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".svg");

                new CircuitDiagramController(svgPath, new UserData(), Path.GetTempPath(), "rsvg-convert").CreateCircuitDiagram(project, new PageProperties(PaperFormat.DINA3) { IsLandscape = true },
                    FitOption.None, ColorOption.None, false, PlanLegendPosition.Bottom, Color.Black, false, ConsumersDrawingOption.Single);

                var svg = File.ReadAllText(svgPath);
                Assert.Contains(">Pump<", svg);
                Assert.Contains(">W = 10814 kWh", svg);
                Assert.Contains(">P = 1.5 kW", svg);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The legend's off-grid cluster line names its battery capacity in kWh, as the battery
        /// system and car lines do (the unit was left off): 24 batteries of 2 V and 400 Ah give
        /// 48 V x 400 Ah = 19.2 kWh.
        /// </summary>
        [Fact]
        public void CircuitDiagram_OffGridClusterLegendNamesTheBatteryCapacityInKilowattHours()
        {
            try
            {
                var project = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OffGridPVWithBackUp);
                var cluster = project.ClusterConfigurationModel.Data.Clusters[0].Data;
                var inverter = cluster.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid;
                (inverter.Name, inverter.Company, inverter.AC_RatedPower_25C) = ("SI 4.4", new Company { Name = "Test Storage" }, 4600);
                var battery = cluster.BatteryOffGridModel.Data.Battery;
                (battery.RatedVoltage, battery.NumberOfCellsSerie, battery.CapacityAt10) = (2, 1, 400);
                var svgPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".svg");

                new CircuitDiagramController(svgPath, new UserData(), Path.GetTempPath(), "rsvg-convert").CreateCircuitDiagram(project, new PageProperties(PaperFormat.DINA3) { IsLandscape = true },
                    FitOption.None, ColorOption.None, false, PlanLegendPosition.Bottom, Color.Black, false, ConsumersDrawingOption.Single);

                Assert.Contains("SI 4.4RS_Klammer_Auf4.6RS_kWRS_Zeichen_Minus19.2RS_kWhRS_Klammer_Zu", File.ReadAllText(svgPath));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        [Fact]
        public void LegendMarker_ReferencesTheRecolouredCopy()
        {
            // The legend's lines point at the legend-coloured copy of their marker ("<id>Color", as
            // PlanSvgMarker.GetDefinedMarker names it).
            var marker = typeof(DxfGraphicPainter).Assembly.GetType("BravoMex.PV.GUI.Compositors.Plans.PlanSvgMarker");
            var recoloured = (Uri)marker.GetMethod("GetMarkerIdColor").Invoke(null, new object[] { new Uri("url(#JunctionCircle)", UriKind.Relative) });

            Assert.Equal("url(#JunctionCircleColor)", recoloured.OriginalString);
        }

        /// <summary>
        /// A line shows when it or a group around it has a stroke.
        /// </summary>
        private static bool IsStroked(System.Xml.Linq.XElement line) => line.AncestorsAndSelf().Any(e => ((string)e.Attribute("style") ?? "").Contains("stroke:") || e.Attribute("stroke") != null);

        /// <summary>
        /// The report's overview circuit diagram, drawn in black and white, draws every wire: the
        /// string, DC and inverter lines stay black without the coloured-cables option (they kept
        /// no colour at all, so the wires from the module area to the inverter and on to the grid
        /// were written without a stroke and did not show).
        /// </summary>
        [Fact]
        public void CircuitDiagram_InBlackAndWhiteDrawsEveryWire()
        {
            var svgPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".svg");
            new CircuitDiagramController(svgPath, new UserData(), Path.GetTempPath(), "rsvg-convert").CreateCircuitDiagram(SmallProject(), new PageProperties(PaperFormat.DINA4) { IsLandscape = true },
                FitOption.GrowAndShrink, ColorOption.BlackAndWhite, false, PlanLegendPosition.None, Color.Black, false, ConsumersDrawingOption.Single, 4U);

            // The lines are the unfilled paths (the junction markers are filled shapes).
            var lines = System.Xml.Linq.XDocument.Load(svgPath).Descendants().Where(e => e.Name.LocalName == "path" && ((string)e.Attribute("style") ?? "").Contains("fill:none")).ToList();
            Assert.NotEmpty(lines);
            Assert.All(lines, line => Assert.True(IsStroked(line)));
        }

        /// <summary>
        /// A battery system on the inverter's intermediate circuit is drawn with its line to the
        /// inverter in the inverter's line colour, as the DC cable and the AC side give their
        /// battery systems their line colour (the inverter passed its colour to every other line
        /// but not to its battery systems, so that line had no stroke and did not show, also with
        /// coloured cables).
        /// </summary>
        [Fact]
        public void CircuitDiagram_DrawsTheLineToABatteryOnTheInvertersIntermediateCircuit()
        {
            try
            {
                var project = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithBatteries);
                var battery = project.BatterySystemModel.ListOfBatterySystems[0].BatterySystem;
                battery.Company = new Company { Name = "Test Storage" };
                battery.Coupling = BravoMex.PV.Models.Enums.BatSysCouplingType.DcIntermediate;
                var svgPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".svg");

                new CircuitDiagramController(svgPath, new UserData(), Path.GetTempPath(), "rsvg-convert").CreateCircuitDiagram(project, new PageProperties(PaperFormat.DINA3) { IsLandscape = true },
                    FitOption.None, ColorOption.CablesInColor, false, PlanLegendPosition.None, Color.Black, true, ConsumersDrawingOption.Single);

                var lines = System.Xml.Linq.XDocument.Load(svgPath).Descendants().Where(e => e.Name.LocalName == "path" && ((string)e.Attribute("style") ?? "").Contains("fill:none")).ToList();
                Assert.Contains(lines, line => (string)line.Attribute("id") == "BatterySystemLine_Right");
                Assert.All(lines, line => Assert.True(IsStroked(line)));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

    }

    /// <summary>
    /// The docx project report of 017 made from the small project.
    /// </summary>
    [Collection("Project")]
    public class ProjectReportTests
    {
        public ProjectReportTests()
        {
            BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.CreateNewTempDir();
        }

        /// <summary>
        /// The documentation report of a small project with only the given sections checked, the
        /// report templates of the settings read at the start as ProjectController.InitProjectModel
        /// hands them to a new project.
        /// </summary>
        private static ReportDocumentConfigModel ReportConfig(ProjectModel project, params ReportContentItemId[] ids)
        {
            var ini = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini;
            ini.GetType().GetMethod("LoadForTests").Invoke(ini, null);
            ini.Report.CopyTo(project.ReportModel, true);
            var config = project.ReportModel.Data.DocumentConfigCollection[ReportDocumentConfigModel.PredefinedDocumentConfigIdDocumentation];
            void Check(List<ReportContentItemModel> items)
            {
                foreach (var item in items)
                {
                    item.Data.Checked = ids.Contains(item.Data.Id);
                    Check(item.Data.Childs);
                }
            }
            Check(config.Data.ReportContentItems);
            return config;
        }

        [Fact]
        public void Report_DocxHoldsTitleAndTableValues()
        {
            var project = PlansTests.SmallProject();
            // The title page and the overview's PV yield, the one section whose data the test fills in.
            var config = ReportConfig(project, ReportContentItemId.Titelseite, ReportContentItemId.Uebersicht, ReportContentItemId.Uebersicht_PVErtraege);

            var dir = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var data = new QuareTix.PV.Main.Presentation.ReportDataObject(dir);
            data.ReplaceData.General.ProjectTitel = "Test project";
            var table = new QuareTix.PV.Main.Results.ResultsGroup.ResultsTable();
            table.Columns.Add("Name");
            table.Columns.Add("Value");
            table.AddHeaderRow("PV generator", "");
            table.Rows.Add("South roof", "3.6 kWp");
            data.OverviewPVYield = table;

            new BravoMex.PV.GUI.Compositors.ProjectReport.ReportCreator().Create(config.Data, data, project);

            string text;
            using (var doc = WordprocessingDocument.Open(data.ReportPvrxFilePath, false))
            {
                text = doc.MainDocumentPart.Document.Body.InnerText;
            }
            Assert.Contains("Test project", text);
            Assert.Contains("South roof", text);
            Assert.Contains("3.6 kWp", text);
        }

        /// <summary>
        /// The empty report is trimmed to its title page only when the cover is the report's sole
        /// section; a cover followed by a checked section keeps its later pages.
        /// </summary>
        [Fact]
        public void Report_TrimmedToTitlePageOnlyWhenTheCoverStandsAlone()
        {
            var project = PlansTests.SmallProject();
            var creator = new BravoMex.PV.GUI.Compositors.ProjectReport.ReportCreator();
            creator.GetType().GetField("m_Project", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(creator, project);
            var titlePageOnly = creator.GetType().GetMethod("HasTitleCoverAndOnlyFirstPageUsed", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

            Assert.False((bool)titlePageOnly.Invoke(creator, new object[] { ReportConfig(project, ReportContentItemId.Titelseite, ReportContentItemId.Uebersicht).Data.Id }));
            Assert.True((bool)titlePageOnly.Invoke(creator, new object[] { ReportConfig(project, ReportContentItemId.Titelseite).Data.Id }));
        }

        [Fact]
        public void Report_ResultsTableHoldsItsChart()
        {
            var project = PlansTests.SmallProject();
            // The results' EnEV section asks for the site's country.
            project.MeteoModel.Data.ClimateLocationModel.Data.Country = "DEU";
            var config = ReportConfig(project, ReportContentItemId.Ergebnisse, ReportContentItemId.Ergebnisse_PvSystem);
            var dir = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var chart = Path.Combine(dir, "pie.png");
            using (var bitmap = new Bitmap(40, 30))
            {
                bitmap.Save(chart, System.Drawing.Imaging.ImageFormat.Png);
            }
            var data = new QuareTix.PV.Main.Presentation.ReportDataObject(dir);
            // The PV system's results: a three-column table whose section gets the first pie chart.
            var table = new QuareTix.PV.Main.Results.ResultsGroup.ResultsTable();
            table.Columns.Add("Name");
            table.Columns.Add("Value");
            table.Columns.Add("Unit");
            table.AddHeaderRow("PV system", "", "");
            table.Rows.Add("Yield", "3600", "kWh");
            data.SimulationsErgebnisse = new QuareTix.PV.Main.Results.ResultsGroup("x", table, null, null, null);
            data.SimulationsErgebnissePieCharts = new List<QuareTix.PV.Main.Presentation.ReportImage> { new QuareTix.PV.Main.Presentation.ReportImage(chart, "Pie") };

            new BravoMex.PV.GUI.Compositors.ProjectReport.ReportCreator().Create(config.Data, data, project);

            using (var doc = WordprocessingDocument.Open(data.ReportPvrxFilePath, false))
            {
                var resultsTable = doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Table>().Single();
                Assert.Contains("3600", resultsTable.InnerText);
                Assert.Single(resultsTable.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>());
                Assert.Single(doc.MainDocumentPart.ImageParts);
            }
        }

        /// <summary>
        /// A 2D project's shading section shows each area's own horizon, which the report looks up
        /// by the area's id: the presenter draws one for every area with horizon shading (it drew
        /// only the first area's, so a second such area stopped the report).
        /// </summary>
        [Fact]
        public void ReportData_HorizonChartForEveryAreaOf2DProject()
        {
            try
            {
                var project = BravoMex.PV.Tests.Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVAdvanced);
                var second = new ModuleAreaModel(Guid.NewGuid(), "North roof");
                project.PvGeneratorModel.Data.ModuleAreaList.Add(second);
                foreach (var area in project.PvGeneratorModel.Data.ModuleAreaList)
                {
                    area.Data.ShadingModel.Data.IsHorizonShading = true;
                    area.Data.ShadingModel.Data.HorizonPoints = new Dictionary<int, double> { { 90, 5 }, { 180, 10 }, { 270, 5 } };
                }
                // (the presenter's own constructor builds every results table, which needs a simulation)
                var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.PresentationPresenter);
                var presenter = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(type);
                var data = new QuareTix.PV.Main.Presentation.ReportDataObject(Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N")));
                Directory.CreateDirectory(data.ReportDataPath);
                type.GetField("_projectModel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(presenter, project);
                type.GetField("ReportData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(presenter, data);

                type.GetMethod("CreateUserGuiChartsToBitmaps", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(presenter, new object[] { ReportContentItemId.AufbauAnlage_ModulFlaechen_Verschattung });

                Assert.True(File.Exists(data.Horizontbilder[second.Data.Id].FilePath));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// An area whose horizon is already in the report data still holds its place in the
        /// numbering, so the next area gets its own file and does not overwrite the first area's
        /// picture.
        /// </summary>
        [Fact]
        public void ReportData_HorizonOfNextAreaKeepsItsOwnNumber()
        {
            try
            {
                var project = BravoMex.PV.Tests.Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVAdvanced);
                var second = new ModuleAreaModel(Guid.NewGuid(), "North roof");
                project.PvGeneratorModel.Data.ModuleAreaList.Add(second);
                foreach (var area in project.PvGeneratorModel.Data.ModuleAreaList)
                {
                    area.Data.ShadingModel.Data.IsHorizonShading = true;
                    area.Data.ShadingModel.Data.HorizonPoints = new Dictionary<int, double> { { 90, 5 }, { 180, 10 }, { 270, 5 } };
                }
                var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.PresentationPresenter);
                var presenter = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(type);
                var data = new QuareTix.PV.Main.Presentation.ReportDataObject(Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N")));
                Directory.CreateDirectory(data.ReportDataPath);
                var first = project.PvGeneratorModel.Data.ModuleAreaList[0];
                data.Horizontbilder.Add(first.Data.Id, new QuareTix.PV.Main.Presentation.ReportImage(Path.Combine(data.ReportDataPath, "Image_Horizon_000.png"), "Horizon 1"));
                type.GetField("_projectModel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(presenter, project);
                type.GetField("ReportData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(presenter, data);

                type.GetMethod("CreateUserGuiChartsToBitmaps", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(presenter, new object[] { ReportContentItemId.AufbauAnlage_ModulFlaechen_Verschattung });

                Assert.Equal("Image_Horizon_001.png", Path.GetFileName(data.Horizontbilder[second.Data.Id].FilePath));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The results' EnEV section ticked without the PV system's results (a German on-grid site
        /// offers it) reaches the report: its table is among the simulation results, which the
        /// presenter (PresentationPresenter.CollectReportContent) collected only for the PV
        /// system's section, so the report stopped on them.
        /// </summary>
        [Fact]
        public void Report_EnevSectionWithoutThePvSystemResults()
        {
            try
            {
                const System.Reflection.BindingFlags any = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;
                void Set(object target, string field, object value) => target.GetType().GetField(field, any).SetValue(target, value);
                var project = BravoMex.PV.Tests.Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVAdvanced);
                project.ResultModel.SimulationResultsModel.InitializeEnergieBilanzresultTypes(false, project);
                var config = ReportConfig(project, ReportContentItemId.Ergebnisse, ReportContentItemId.Ergebnisse_Enev);
                // (the presenters' own constructors build every results table from a whole simulation)
                var results = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(BravoMex.PV.Desktop.WinForms.Presenters.ResultsPresenter));
                Set(results, "_projectModel", project);
                Set(results, "SimResultsModel", project.ResultModel.SimulationResultsModel);
                results.GetType().GetMethod("FillResultsConfig", any).Invoke(results, null);
                var presenter = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(BravoMex.PV.Desktop.WinForms.Presenters.PresentationPresenter));
                var data = new QuareTix.PV.Main.Presentation.ReportDataObject(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N"))).FullName);
                Set(presenter, "_projectModel", project);
                Set(presenter, "_resultsPresenter", results);
                Set(presenter, "_logger", QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<ProjectReportTests>());
                Set(presenter, "ReportData", data);
                foreach (var item in config.Data.ReportContentItems)
                {
                    presenter.GetType().GetMethod("CollectReportContent", any).Invoke(presenter, new object[] { item, true });
                }

                new BravoMex.PV.GUI.Compositors.ProjectReport.ReportCreator().Create(config.Data, data, project);

                using (var doc = WordprocessingDocument.Open(data.ReportPvrxFilePath, false))
                {
                    var table = Assert.Single(doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Table>());
                    Assert.Contains(data.SimulationsErgebnisse.Tables.Single(x => x.TableType == QuareTix.PV.Main.Results.ResultsGroup.ResultsTable.ResultTableType.ResultsEnEV).Rows[1][0].ToString(), table.InnerText);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }
    }
}
