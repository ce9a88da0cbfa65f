using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Models;
using Xunit;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>
    /// What the desktop program's pages (018) hand to the model and show, worked through their own
    /// code with concrete values.
    /// </summary>
    public class PresentersTests
    {
        /// <summary>
        /// The battery page's load chart for a battery coupled at one MPP of the PV inverter takes
        /// that MPP's power: the second MPP (zero-based index 1) of an inverter with one MPP of
        /// type 1 and one of type 2 is an MPP of type 2.
        /// </summary>
        [Fact]
        public void BatteryPageTakesThePowerOfTheMppTheBatteryIsCoupledAt()
        {
            var inverter = new WrModel();
            var product = inverter.Data.Inverter.Data.DbInverter;
            product.MPPT1_NrOf = 1;
            product.MPPT2_NrOf = 1;
            product.MPPT1_MaxPower = 6000;
            product.MPPT2_MaxPower = 3000;
            var page = FormatterServices.GetUninitializedObject(typeof(ucBatterySystem));
            var maxPower = typeof(ucBatterySystem).GetMethod("GetMaxPowerFromInverter", BindingFlags.Instance | BindingFlags.NonPublic,
                null, new[] { typeof(InverterModelData), typeof(bool), typeof(int) }, null);

            Assert.Equal(3.0, (double)maxPower.Invoke(page, new object[] { inverter.Data, false, 1 }), 6);
        }

        /// <summary>
        /// The presentation's inverter data sheet gives the powers in the unit its view model holds
        /// them in (kW): a 3200 W inverter's DC rating is 3.2 kW. It numbers each tracker type's
        /// trackers: one of type 1 is "MPP 1" (as a single one of type 2 or 3 is "MPP n"), two of type 2 "MPP 2 - 3".
        /// </summary>
        [Fact]
        public void PresentationGivesTheInverterPowersInKw()
        {
            var product = new ProductsPVInverter { Company = new Company { Name = "Maker" }, DC_PowerRating = 3200, MPPT1_NrOf = 1, MPPT2_NrOf = 2 };
            var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.PresentationPresenter);
            var presenter = FormatterServices.GetUninitializedObject(type);
            var table = (QuareTix.PV.Main.Results.ResultsGroup.ResultsTable)type.GetMethod("DoCreateSingleInverterTable", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(presenter, new object[] { new InverterWrapper(product) });

            var row = table.Rows.Cast<System.Data.DataRow>().First(r => Equals(r[0], BravoMex.Infrastructure.Resources.Properties.Resources.RS_DCNennleistung));
            Assert.Equal(3.2.ToString(), row[1]);
            Assert.Equal(BravoMex.Infrastructure.Resources.Properties.Resources.RS_KiloWatt, row[2]);
            var trackers = table.Rows.Cast<System.Data.DataRow>().Where(r => Equals(r[0], "    " + BravoMex.Infrastructure.Resources.Properties.Resources.RS_MPPTracker));
            Assert.Equal(new object[] { "MPP 1", "MPP 2 - 3" }, trackers.Select(r => r[1]));
        }

        /// <summary>
        /// The presentation's battery data sheet gives the self-discharge per month, as the view
        /// model holds it and the simulation applies it (per 30 days): 3 % per month, not per 12 months.
        /// </summary>
        [Fact]
        public void PresentationGivesTheBatterySelfDischargePerMonth()
        {
            var product = new ProductsBattery { Company = new Company { Name = "Maker" }, Selfdischarge = 0.03, BatteryType = BravoMex.PV.Models.Enums.BatteryType.LeadAcidVentedType };
            var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.PresentationPresenter);
            var presenter = FormatterServices.GetUninitializedObject(type);
            var table = (QuareTix.PV.Main.Results.ResultsGroup.ResultsTable)type.GetMethod("DoCreateSingleBatteryTable", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(presenter, new object[] { product });

            var row = table.Rows.Cast<System.Data.DataRow>().First(r => Equals(r[0], BravoMex.Infrastructure.Resources.Properties.Resources.RS_Selbstentladung));
            Assert.Equal(3.0.ToString(), row[1]);
            Assert.Equal("[%] / " + BravoMex.Infrastructure.Resources.Properties.Resources.RS_Monat, row[2]);
        }

        /// <summary>
        /// The presentation's off-grid battery inverter data sheet gives the AC powers in the unit
        /// its view model holds them in (W): a 4600 W inverter's continuous power is 4600 W.
        /// </summary>
        [Fact]
        public void PresentationGivesTheBatteryInverterPowersInW()
        {
            var product = new ProductsBatteryInverterOffgrid { Company = new Company { Name = "Maker" }, AC_RatedPower_25C = 4600 };
            var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.PresentationPresenter);
            var presenter = FormatterServices.GetUninitializedObject(type);
            var table = (QuareTix.PV.Main.Results.ResultsGroup.ResultsTable)type.GetMethod("MakeTableBatteryOffgrid", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(presenter, new object[] { product });

            var row = table.Rows.Cast<System.Data.DataRow>().First(r => Equals(r[0], BravoMex.Infrastructure.Resources.Properties.Resources.RS_AC_DauerleistungBei25Grad));
            Assert.Equal("4600", row[1]);
            Assert.Equal("W", row[2]);
        }

        /// <summary>
        /// The presentation's PV module data sheet gives the open-circuit voltage's temperature
        /// coefficient in the unit the module holds it in (mV/K): -120 mV/K, not -120 %/K.
        /// </summary>
        [Fact]
        public void PresentationGivesTheModuleVoltageCoefficientInMvPerK()
        {
            var product = new ProductsPVModule { Company = new Company { Name = "Maker" }, VoltageCoefficient = -120, CurrentCoefficient = 5, OpenCircuitVoltage = 40, ShortCircuitCurrent = 9, CellCount = 60 };
            var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.PresentationPresenter);
            var presenter = FormatterServices.GetUninitializedObject(type);
            var table = (QuareTix.PV.Main.Results.ResultsGroup.ResultsTable)type.GetMethod("CreateDataTablePvMoudle", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(ProductsPVModule) }, null)
                .Invoke(presenter, new object[] { product });

            var row = table.Rows.Cast<System.Data.DataRow>().First(r => Equals(r[0], BravoMex.Infrastructure.Resources.Properties.Resources.RS_Temperaturkoeffizient_Uoc));
            Assert.Equal((-120.0).ToString(), row[1]);
            Assert.Equal("[mV/°K]", row[2]);
        }

        /// <summary>
        /// Without simulation results the P90 dialog's yields are percent of the simulated yield
        /// (P50 = 100), as its axis title and summary say: the P90 line reads "93.6%", not kWh/kWp.
        /// </summary>
        [Fact]
        public void P90DialogWithoutResultsGivesYieldsInPercent()
        {
            var form = FormatterServices.GetUninitializedObject(typeof(FormP90));
            var text = (string)typeof(FormP90).GetMethod("GetPercentYieldText", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { 100.0, 93.6 });

            Assert.EndsWith("%", text);
        }

        /// <summary>
        /// The IV curve page's extra info gives each module's diffuse shading once with its percent
        /// sign: the results hold "25%", so the line reads "1: 25%; ..." (not "25%%").
        /// </summary>
        [Fact]
        public void IvCurveInfoGivesModuleDiffuseShadingWithOnePercentSign()
        {
            var cache = typeof(QuareTix.PV.Main.Model.ResultsPresenterIvCurves);
            var info = new QuareTix.PV.Main.Model.IvZusatzInfo { ModulInfos = new System.Collections.Generic.List<QuareTix.PV.Main.Model.IvZusatzInfo.ModuleInfo> { new QuareTix.PV.Main.Model.IvZusatzInfo.ModuleInfo { Modulname = "1", DiffusAbschattung = "25%" } } };
            try
            {
                cache.GetField("ivCurves", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, string>> { { "A", new System.Collections.Generic.Dictionary<int, string>() } });
                cache.GetField("ivCurvesZusatzInfo", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, QuareTix.PV.Main.Model.IvZusatzInfo>> { { "A", new System.Collections.Generic.Dictionary<int, QuareTix.PV.Main.Model.IvZusatzInfo> { { 7, info } } } });
                cache.GetField("lastModel", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                var page = FormatterServices.GetUninitializedObject(typeof(ucGrafikAusgabe));
                var tree = new TreeView();
                typeof(ucGrafikAusgabe).GetField("trevIVZusatzInfo", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, tree);
                typeof(ucGrafikAusgabe).GetField("_kennlinienSelectedDate", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, new DateTime(2014, 1, 1));
                typeof(ucGrafikAusgabe).GetField("_selectedCurves_Kennlinie", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page,
                    new System.Collections.Generic.Dictionary<string, QuareTix.PV.Main.GUI.SeriesUnitInfo> { { "A", new QuareTix.PV.Main.GUI.SeriesUnitInfo("A") { SeriesName = "A" } } });
                typeof(ucGrafikAusgabe).GetMethod("FillIVZusatzInformation", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { 7 });

                Assert.StartsWith("1: 25%; ", tree.Nodes[0].Nodes[2].Nodes[0].Text);
            }
            finally
            {
                cache.GetField("ivCurves", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                cache.GetField("ivCurvesZusatzInfo", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                cache.GetField("lastModel", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, "");
            }
        }
    }

    /// <summary>The pages that read the current project (see FormsTests for how they are opened).</summary>
    [Collection("Project")]
    public class ProjectPagesTests
    {
        /// <summary>
        /// The economy page's summary of the economic parameters (period, interest rate, investment
        /// costs) gives each on its own line.
        /// </summary>
        [Fact]
        public void EconomyPageShowsTheEconomicParametersOneALine()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                model.EconomyModel.Data.Kapitalzins = 0.015;
                using (var page = new ucEconomy("Economy"))
                {
                    // the summary part of LoadPage (the rest checks the plant, which needs the
                    // engine's results file and its hidden separators)
                    typeof(ucEconomy).GetMethod("LoadWorkflowControlInformation", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);

                    var lines = ((Label)typeof(ucEconomy).GetField("labelEconomySettings", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Text
                        .Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    Assert.Equal(3, lines.Length);
                    Assert.EndsWith("1.5 %", lines[1]);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The report saved as Word (PresentationPresenter.CreateReport in Word mode, whose file
        /// ucPresentation copies to the chosen .docx) is the report document that the report
        /// creator wrote (DOCX), not the converted PDF that the preview shows.
        /// </summary>
        [Fact]
        public void ReportSavedAsWordIsTheReportDocument()
        {
            var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.PresentationPresenter);
            var presenter = (BravoMex.PV.Desktop.WinForms.Presenters.PresentationPresenter)FormatterServices.GetUninitializedObject(type);
            var config = new ReportDocumentConfigModelData();
            var language = System.Globalization.CultureInfo.CurrentUICulture;
            var report = new QuareTix.PV.Main.Presentation.ReportDataObject(System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName())).FullName);
            System.IO.File.WriteAllBytes(report.ReportPvrxFilePath, new byte[] { (byte)'P', (byte)'K', 3, 4 });
            // as after the report was written for this template and language
            foreach (var field in new[] { ("ReportData", (object)report), ("_isReportDataAvailable", true), ("_reportDataDocumentId", config.Id), ("_reportDataLanguage", language), ("<ProgressReporter>k__BackingField", new BravoMex.PV.Desktop.WinForms.Presenters.ReportProgressReporter()) })
            {
                type.GetField(field.Item1, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(presenter, field.Item2);
            }

            var word = presenter.CreateReport(config, BravoMex.PV.GUI.Compositors.ProjectReport.ReportCreator.ReportMode.Word, language, System.Threading.CancellationToken.None);

            Assert.Equal(System.IO.File.ReadAllBytes(report.ReportPvrxFilePath), System.IO.File.ReadAllBytes(word));
        }

        /// <summary>
        /// The presentation's battery table gives the battery system's capacity at C10 in the unit
        /// its calculator returns it in (Ah).
        /// </summary>
        [Fact]
        public void PresentationGivesTheBatteryCapacityInAh()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithBatteries);
                var maker = new Company { Name = "Maker" };
                model.BatterySystemModel.ListOfBatterySystems[0].BatterySystem = new ProductsBatterySystemOngrid
                {
                    Company = maker, NumberOfBatteriesPerString = 2, NumberOfBatteryStrings = 1,
                    Battery = new ProductsBattery { Company = maker, BatteryType = BravoMex.PV.Models.Enums.BatteryType.LithiumIonsLithiumIronPhosphate, RatedVoltage = 3.2, NumberOfCellsSerie = 16, CapacityAt10 = 100 },
                };
                // the presenter's own constructor builds every results table, which needs a simulation
                var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.PresentationPresenter);
                var presenter = FormatterServices.GetUninitializedObject(type);
                type.GetField("_projectModel", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(presenter, model);
                var tables = (QuareTix.PV.Main.Results.ResultsGroup.ResultsTable)type.GetMethod("GenerateTablesBattery", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(presenter, null);

                var row = tables.Tables[0].Rows.Cast<System.Data.DataRow>().Single(r => Equals(r[0], BravoMex.Infrastructure.Resources.Properties.Resources.RS_KapazitaetBeiT10));
                Assert.Equal("Ah", row[2]);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The report's thermal table gives a heat pump's lock period as times of day with two-digit
        /// minutes: 39600 s to 48600 s reads "11:00 - 13:30" (it read "11:0 - 13:30").
        /// </summary>
        [Fact]
        public void PresentationGivesLockTimesWithTwoDigitMinutes()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithThermal);
                var thermal = model.ThermalModel.Data;
                thermal.SystemType = ThermalSystemType.WaermepumpeWarmwasserHeizung;
                thermal.HeatPumpHasSwitchOff = true;
                thermal.HeatPumpNumberOfSwitchOffPhases = 1;
                (thermal.HeatPumpSwitchOff1Start, thermal.HeatPumpSwitchOff1End) = (39600, 48600);
                var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.PresentationPresenter);
                var presenter = FormatterServices.GetUninitializedObject(type);
                type.GetField("_projectModel", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(presenter, model);
                var table = (QuareTix.PV.Main.Results.ResultsGroup.ResultsTable)type.GetMethod("InitThermalResultsTable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(presenter, null);

                Assert.Contains("11:00 - 13:30", table.Rows.Cast<System.Data.DataRow>().Select(r => r[1] as string));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The report gives the customer's and the plant's address lines as typed on the project
        /// page: "12345 Berlin" stays "12345 Berlin" (all spaces were taken out, "12345Berlin").
        /// </summary>
        [Fact]
        public void ReportKeepsTheSpacesInTheAddresses()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                model.ProjectInfoModel.Data.CustomerDetails.Data.KundenAdresse.Value = "Hauptstraße 5\r\n12345 Berlin";
                model.ProjectInfoModel.Data.AnlagenStandort.Value = "Am Hang 7\r\n54321 Bonn";
                var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.PresentationPresenter);
                var presenter = FormatterServices.GetUninitializedObject(type);
                var report = new QuareTix.PV.Main.Presentation.ReportDataObject(System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName())).FullName);
                type.GetField("_projectModel", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(presenter, model);
                type.GetField("ReportData", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(presenter, report);
                foreach (var method in new[] { "MapReplaceDataCustomer", "MapReplaceDataProject" })
                {
                    type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(presenter, null);
                }

                Assert.Equal(new[] { "Hauptstraße 5", "12345 Berlin" }, report.ReplaceData.Customer.Address.Take(2));
                Assert.Equal(new[] { "Am Hang 7", "54321 Bonn" }, report.ReplaceData.Project.Address.Take(2));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The customer's and the project's numbers reach their placeholders: the combined label,
        /// set only when a number is entered, is followed by that number (the general pass's labels
        /// of the same placeholder names took them, so the numbers never reached the report).
        /// </summary>
        [Fact]
        public void ReportShowsTheCustomerAndProjectNumbers()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                model.ProjectInfoModel.Data.CustomerDetails.Data.Kundennummer.Value = "K-4711";
                model.ProjectInfoModel.Data.Projektnummer.Value = "A-815";
                var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.PresentationPresenter);
                var presenter = FormatterServices.GetUninitializedObject(type);
                var dir = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName())).FullName;
                var report = new QuareTix.PV.Main.Presentation.ReportDataObject(dir);
                type.GetField("_projectModel", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(presenter, model);
                type.GetField("ReportData", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(presenter, report);
                type.GetMethod("MapReplaceDataCustomer", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(presenter, null);
                type.GetMethod("MapReplaceDataProject", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(presenter, null);
                type.GetMethod("MapReplaceDataGeneral", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(presenter, new object[] { ReportLayout.SystemPlanner });

                // A report page with the two numbers, each after its combined label.
                var path = System.IO.Path.Combine(dir, "numbers.docx");
                using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
                {
                    doc.AddMainDocumentPart().Document = new DocumentFormat.OpenXml.Wordprocessing.Document(new DocumentFormat.OpenXml.Wordprocessing.Body(
                        new DocumentFormat.OpenXml.Wordprocessing.Paragraph(new DocumentFormat.OpenXml.Wordprocessing.Run(new DocumentFormat.OpenXml.Wordprocessing.Text("<PlaceHolder_Combine_Customer_Number><PlaceHolder_Customer_Number>"))),
                        new DocumentFormat.OpenXml.Wordprocessing.Paragraph(new DocumentFormat.OpenXml.Wordprocessing.Run(new DocumentFormat.OpenXml.Wordprocessing.Text("<PlaceHolder_Combine_Project_Number><PlaceHolder_Project_Number>"))),
                        new DocumentFormat.OpenXml.Wordprocessing.SectionProperties(new DocumentFormat.OpenXml.Wordprocessing.PageSize { Width = 11906, Height = 16838 }, new DocumentFormat.OpenXml.Wordprocessing.PageMargin { Left = 1134, Right = 1134, Top = 1134, Bottom = 1134, Header = 567, Footer = 567, Gutter = 0 })));
                }
                var creator = new BravoMex.PV.GUI.Compositors.ProjectReport.ReportCreator();
                var docx = BravoMex.PV.GUI.Compositors.ProjectReport.Docx.DocxReport.OpenForEdit(path);
                typeof(BravoMex.PV.GUI.Compositors.ProjectReport.ReportCreator).GetField("m_DocxReport", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(creator, docx);
                typeof(BravoMex.PV.GUI.Compositors.ProjectReport.ReportCreator).GetMethod("CreateDocxTexts", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(creator, new object[] { report });
                docx.Close();

                using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(path, false))
                {
                    Assert.Equal(new[] { BravoMex.Infrastructure.Resources.Properties.Resources.RS_Kundennr + ": K-4711", BravoMex.Infrastructure.Resources.Properties.Resources.RS_AngebotsNr + ": A-815" },
                        doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText));
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The presentation's data sheets list each product once, as the comments say and the
        /// modules, inverters and optimizers do: a battery group copied on the battery page and a
        /// car duplicated on the car page (each with its own copy of the product, the same Id and
        /// Version) add no second battery or car sheet.
        /// </summary>
        [Fact]
        public void PresentationListsACopiedBatteryAndCarOnce()
        {
            var project = new BravoMex.PV.Models.ProjectModel();
            project.SystemTypeInfo.Data.CurrentSystemType = new SystemType(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithBatteries);
            var group = project.BatterySystemModel.ListOfBatterySystems[0];
            group.BatterySystem.Battery = new ProductsBattery { Id = Guid.NewGuid(), Version = 2, Name = "TB-5", Company = new Company { Name = "Test Batteries" } };
            project.BatterySystemModel.ListOfBatterySystems.Add(group.Copy());
            var car = project.ElectricVehiclesModel.ListOfCars[0];
            car.Data.CarAndStation = new ProductsCarAndStation { Id = Guid.NewGuid(), Version = 3, Name = "TC-1", Company = new Company { Name = "Test Cars" } };
            project.ElectricVehiclesModel.ListOfCars.Add(car.Copy());
            var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.PresentationPresenter);
            var presenter = FormatterServices.GetUninitializedObject(type);
            type.GetField("_projectModel", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(presenter, project);

            foreach (var method in new[] { "CreateBatteryTable", "GenerateTablesElectricCar" })
            {
                Assert.Single(((QuareTix.PV.Main.Results.ResultsGroup.ResultsTable)type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(presenter, null)).Tables);
            }
        }

        /// <summary>
        /// The chart page's series choice: a series the project stored in a palette colour (read
        /// back as its ARGB value, e.g. medium purple) keeps that palette colour taken, so a newly
        /// ticked series gets the next free one, lime green (the stored colour never equalled the
        /// palette's named colour, so the new series got medium purple as well).
        /// </summary>
        [Fact]
        public void ChartSeriesChoice_StoredPaletteColour_IsNotHandedOutAgain()
        {
            var stored = new QuareTix.PV.Main.GUI.SeriesUnitInfo("Stored [kW]") { SeriesColor = System.Drawing.Color.FromArgb(System.Drawing.Color.MediumPurple.ToArgb()) };
            var added = new QuareTix.PV.Main.GUI.SeriesUnitInfo("Added [kW]");
            var series = new Dictionary<string, QuareTix.PV.Main.GUI.SeriesUnitInfo> { { "Stored", stored }, { "Added", added } };
            using (var dialog = new BravoMex.PV.Desktop.WinForms.MultiSelection(series, new Dictionary<string, QuareTix.PV.Main.GUI.SeriesUnitInfo> { { "Stored", stored } },
                new[] { System.Drawing.Color.MediumPurple, System.Drawing.Color.LimeGreen }, 10))
            {
                var grid = (System.Windows.Forms.DataGridView)typeof(BravoMex.PV.Desktop.WinForms.MultiSelection).GetField("dataGridView", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
                grid.Rows[1].Cells[0].Value = true;
                typeof(BravoMex.PV.Desktop.WinForms.MultiSelection).GetMethod("dataGridView_CellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(dialog, new object[] { grid, new System.Windows.Forms.DataGridViewCellEventArgs(0, 1) });

                Assert.Equal(System.Drawing.Color.LimeGreen.ToArgb(), added.SeriesColor.ToArgb());
            }
        }
    }
}
