using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using Xunit;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>The results pages of the desktop program (018) and the project comparison.</summary>
    [Collection("Project")]
    public class ResultsPagesTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// The project comparison takes five projects; with the current project counted, four
        /// listed files fill it, so Add is turned off.
        /// </summary>
        [Fact]
        public void ProjectComparisonIsFullWithFourFilesAndTheCurrentProject()
        {
            // (the form's own constructor takes the Mono test host down; the lists and buttons the handler uses are set in its place)
            var form = FormatterServices.GetUninitializedObject(typeof(FormProjektvergleich));
            var chosen = new ListBox();
            chosen.Items.AddRange(new object[] { "a.pvprj", "b.pvprj", "c.pvprj", "d.pvprj" });
            var add = new Button();
            Set(form, "_lbx1", new ListBox());
            Set(form, "_lbx2", chosen);
            Set(form, "_checkBoxAktuellesProjekt", new CheckBox { Checked = true });
            Set(form, "_buttonHinzufügen", add);

            typeof(FormProjektvergleich).GetMethod("OnButtonAddClick", Any).Invoke(form, new object[] { null, EventArgs.Empty });

            Assert.False(add.Enabled);
        }

        /// <summary>
        /// With a car and several AC-coupled battery systems, the battery table numbers each
        /// system's cycle load, as it does without a car (the comparison of projects keys its rows
        /// by these captions).
        /// </summary>
        [Fact]
        public void BatteryTableWithACarNumbersEachBatterySystem()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithBatteries);
                model.BatterySystemModel.ListOfBatterySystems.Add(new BravoMex.PV.Models.BatterySystemModelData());
                foreach (var system in model.BatterySystemModel.ListOfBatterySystems)
                    system.BatterySystem = new BravoMex.PV.Models.ProductsBatterySystemOngrid { Battery = new BravoMex.PV.Models.ProductsBattery { BatteryType = BravoMex.PV.Models.Enums.BatteryType.LithiumIonsLithiumIronPhosphate } };
                var results = new BravoMex.PV.Models.SimulationResultsModel();
                results.Data.ResultsBatterySystem.GroupResults.AddRange(new[] { new BravoMex.PV.Models.ResultsBattery(), new BravoMex.PV.Models.ResultsBattery() });
                // (the presenter's own constructor builds every table from a whole simulation)
                var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.ResultsPresenter);
                var presenter = FormatterServices.GetUninitializedObject(type);
                Set(presenter, "_projectModel", model);
                Set(presenter, "SimResultsModel", results);
                Set(presenter, "_resultsConfig", new BravoMex.PV.Desktop.WinForms.Presenters.ResultsConfig { hasBattery = true, hasElectricCar = true, isBatteryAcCoupled = true });

                var tables = (System.Collections.Generic.List<QuareTix.PV.Main.Results.ResultsGroup.ResultsTable>)type.GetMethod("TableBatterySystem", Any).Invoke(presenter, null);

                var captions = tables[1].Rows.Cast<System.Data.DataRow>().Select(r => r[0] as string)
                    .Where(c => c != null && c.StartsWith(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Zyklenbelastung)).ToList();
                Assert.Equal(2, captions.Distinct().Count());
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The results page's summary gives the specific annual yield per kWp, as the results
        /// table does (the unit read "kWh kWp").
        /// </summary>
        [Fact]
        public void ResultsSummaryGivesTheSpecificYieldPerKilowattPeak()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                var results = model.ResultModel.SimulationResultsModel;
                results.InitializeEnergieBilanzresultTypes(false, model);
                var presenter = NewPresenter(model);
                Set(presenter, "_economyWrapper", new BravoMex.PV.Calculation.Economy.EconomyWrapper());
                var view = new SummaryView();

                presenter.ShowResults(view);

                int caption = view.Entries.IndexOf(BravoMex.Infrastructure.Resources.Properties.Resources.RS_SpezJahresertrag);
                Assert.EndsWith(results.SpezJahresErtrag(model).Unit + "/" + BravoMex.Infrastructure.Resources.Properties.Resources.RS_kWp, view.Entries[caption + 1]);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// With a surplus consumer, the self-sufficiency overview gives the total consumption the
        /// consumers table gives (with the surplus consumption, the base the self-sufficiency is
        /// worked out from); it left the surplus out.
        /// </summary>
        [Fact]
        public void SelfSufficiencyOverviewCountsTheSurplusConsumptionInTheTotal()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                model.ConsumptionModel.Data.ConsumptionGroups[0].Data.UeberschussVerbrauch.IsOn = true;
                var results = model.ResultModel.SimulationResultsModel;
                results.InitializeEnergieBilanzresultTypes(false, model);
                results.Data.ResultsConsumption.Consumption.YearlyValueSI = 3.6e9;
                results.Data.ResultsConsumption.Ueberschuss.YearlyValueSI = 1.8e9;
                // (the presenter's own constructor builds every table from a whole simulation)
                var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.ResultsPresenter);
                var presenter = FormatterServices.GetUninitializedObject(type);
                Set(presenter, "_projectModel", model);
                Set(presenter, "SimResultsModel", results);
                Set(presenter, "_resultsConfig", new BravoMex.PV.Desktop.WinForms.Presenters.ResultsConfig { hasConsumption = true });

                string Total(string table) => ((System.Data.DataTable)type.GetMethod(table, Any).Invoke(presenter, null)).Rows.Cast<System.Data.DataRow>()
                    .Single(r => (r[0] as string) == BravoMex.Infrastructure.Resources.Properties.Resources.RS_Gesamtverbrauch)[1] as string;

                Assert.Equal(Total("TableConsumers"), Total("OverviewTable"));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// Choosing a results group in the results page's tree shows the group's main table, as
        /// the page's handler does for a top-level table node (the group node's tag did not mark
        /// it as a table, and the handler took it for a chart under a group).
        /// </summary>
        [Fact]
        public void ResultsGroupNodeShowsTheGroupsMainTable()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                model.ResultModel.SimulationResultsModel.InitializeEnergieBilanzresultTypes(false, model);
                var energyBalance = NewPresenter(model).CreateGridEnergieBilanz(false);

                using (var page = new ucResults("Results"))
                {
                    Set(page, "_resultsGroups", new System.Collections.Generic.List<QuareTix.PV.Main.Results.ResultsGroup> { energyBalance });
                    typeof(ucResults).GetMethod("FillTree", Any).Invoke(page, null);
                    var tree = (Infragistics.Win.UltraWinTree.UltraTree)typeof(ucResults).GetField("_uTr_Ergebnisse", Any).GetValue(page);

                    tree.Nodes[1].Selected = true;

                    Assert.Same(energyBalance.MainTable, ((DataGridView)typeof(ucResults).GetField("_dgrdResults", Any).GetValue(page)).DataSource);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        private class SummaryView : IErgebnisView
        {
            public System.Collections.Generic.List<string> Entries;

            public System.Collections.Generic.List<string> Ergebnisse { set => Entries = value; }

            public System.Collections.Generic.List<QuareTix.PV.Main.GUI.ChartDTO> DiagrammResults { set { } }
        }

        // (the presenter's own constructor builds every table from a whole simulation)
        private static BravoMex.PV.Desktop.WinForms.Presenters.ResultsPresenter NewPresenter(BravoMex.PV.Models.ProjectModel model)
        {
            var presenter = (BravoMex.PV.Desktop.WinForms.Presenters.ResultsPresenter)FormatterServices.GetUninitializedObject(typeof(BravoMex.PV.Desktop.WinForms.Presenters.ResultsPresenter));
            Set(presenter, "_projectModel", model);
            Set(presenter, "SimResultsModel", model.ResultModel.SimulationResultsModel);
            Set(presenter, "_resultsConfig", new BravoMex.PV.Desktop.WinForms.Presenters.ResultsConfig());
            return presenter;
        }

        /// <summary>
        /// The economy charts of a system with consumption and no thermal system name the
        /// electricity costs, whatever the project's thermal page holds (a new project's heating
        /// rod named them energy costs, a heat pump with its own tariff the heat pump's).
        /// </summary>
        [Fact]
        public void CostChartOfASystemWithoutThermalNamesTheElectricityCosts()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                model.EconomyModel.Data.JaehrlicheStromKostenVorher = new System.Collections.Generic.List<double> { 1000, 1020 };
                model.EconomyModel.Data.JaehrlicheEinsparungen = new System.Collections.Generic.List<double> { 300, 310 };
                var presenter = NewPresenter(model);
                Set(presenter, "_resultsConfig", new BravoMex.PV.Desktop.WinForms.Presenters.ResultsConfig { hasConsumption = true });
                var economy = new BravoMex.PV.Calculation.Economy.EconomyWrapper();
                Set(presenter, "_economyWrapper", economy);

                foreach (var thermal in new[] { BravoMex.PV.Models.ThermalSystemType.HeizstabWarmwasserHeizung, BravoMex.PV.Models.ThermalSystemType.WaermepumpeNurWarmwasser })
                {
                    model.ThermalModel.Data.SystemType = thermal;
                    model.EconomyModel.Data.WaermepumpenTarifVorhanden = true;

                    var chart = presenter.CreateDiagramms(true).Single(c => c.Id == QuareTix.PV.Main.GUI.ChartId.StromkostenEntwicklung);

                    Assert.Equal((string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Stromkostenentwicklung, economy.StrompreisaenderungsFaktor.Wert),
                        BravoMex.Infrastructure.Resources.Properties.Resources.RS_JaehrlicheStromkosten), (chart.Titel, chart.BeschriftungOhneEinheitYAchse));
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The results page shown again after another project was opened keeps that project's
        /// stored chart view (start, curves): the chart editor made for the project shown before
        /// writes its view back to that project when the page releases it (it wrote it into the
        /// project just opened, so its saved view was replaced by the other project's). Under Mono
        /// the page stops after its charts, where it reads the simulation results this project
        /// has none of.
        /// </summary>
        [Fact]
        public void ResultsPageShownForAnotherProjectKeepsThatProjectsChartView()
        {
            var names = BravoMex.PV.Models.ResultsToFileWriteController.LogNames;
            try
            {
                BravoMex.PV.Models.ResultsToFileWriteController.LogNames = null; // (the editor's boxes stay empty: their month list reads a hidden format)
                Project.ProjectFileTests.NewProject().ResultModel.LastSelectedChart.ChartStart = new DateTime(2014, 6, 1);
                using (var page = new ucResults("Results"))
                {
                    Record.Exception(() => page.LoadPage());
                    var opened = Project.ProjectFileTests.NewProject().ResultModel.LastSelectedChart; // as after opening another project
                    opened.ChartStart = new DateTime(2014, 3, 1);
                    opened.LastSelectedChartCurves.Add("P", System.Drawing.Color.Red);
                    System.IO.File.WriteAllLines(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath, new[] { "t;P", "s;kW" }); // its simulation's results

                    Record.Exception(() => page.LoadPage());

                    Assert.Equal(new DateTime(2014, 3, 1), opened.ChartStart);
                    Assert.Contains("P", opened.LastSelectedChartCurves.Keys);
                }
            }
            finally
            {
                BravoMex.PV.Models.ResultsToFileWriteController.LogNames = names;
                System.IO.File.Delete(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath);
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The economy table gives a feed-in tariff's payment in the first year in currency with
        /// two decimals, as its consumption and generation payments beside it and the 036 copy do
        /// (it gave four).
        /// </summary>
        [Fact]
        public void EconomyTableGivesTheFirstYearFeedInPaymentWithTwoDecimals()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVAdvanced);
                var tariff = new BravoMex.PV.Models.ProductionTariffModel();
                tariff.Data.InUseFrom = new DateTime(2024, 1, 1);
                tariff.Data.FeedInTariff = new BravoMex.PV.Models.TariffVm { TariffConcept = BravoMex.PV.Models.OldModels.ProductionTariffConcept.FeedIn };
                tariff.Data.FeedInTariff.RangeValues.Add(new BravoMex.PV.Models.OldModels.ProductionTariffRangeValues { Key = 0, Value = 0.08 });
                tariff.Data.ConsumptionTariff = new BravoMex.PV.Models.TariffVm { TariffConcept = BravoMex.PV.Models.OldModels.ProductionTariffConcept.Consumption };
                tariff.Data.GenerationTariff = new BravoMex.PV.Models.TariffVm { TariffConcept = BravoMex.PV.Models.OldModels.ProductionTariffConcept.Generation };
                tariff.Data.Results = new BravoMex.PV.Models.IncentiveConcepts(12);
                for (int i = 0; i < 12; i++)
                    tariff.Data.Results.FeedIn.Monthly[i] = 102.876543;
                var economy = model.EconomyModel.Data;
                economy.ProductionTariffList.ProductionTariffModels.Clear();
                economy.ProductionTariffList.ProductionTariffModels.Add(tariff);
                economy.SpezifischeEinspeiseverguetung = new System.Collections.Generic.List<double> { 0.08 };
                economy.JaehrlicheVerguetungAusDirektvermarktung = new System.Collections.Generic.List<double> { 0 };
                // (the presenter's own constructor builds every table from a whole simulation)
                var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.ResultsPresenter);
                var presenter = FormatterServices.GetUninitializedObject(type);
                var grid = new QuareTix.PV.Main.Results.ResultsGroup.ResultsTable();
                grid.Columns.Add("Col1"); grid.Columns.Add("Col2"); grid.Columns.Add("Col3");
                Set(presenter, "_projectModel", model);
                Set(presenter, "SimResultsModel", model.ResultModel.SimulationResultsModel);
                Set(presenter, "_resultsConfig", new BravoMex.PV.Desktop.WinForms.Presenters.ResultsConfig());
                Set(presenter, "_economyWrapper", new BravoMex.PV.Calculation.Economy.EconomyWrapper());
                Set(presenter, "_gridEconomy", grid);

                type.GetMethod("FillVerguetungTable", Any).Invoke(presenter, new object[] { grid });

                var row = grid.Rows.Cast<System.Data.DataRow>().Single(r => (r[0] as string) == " - " + BravoMex.Infrastructure.Resources.Properties.Resources.RS_Einspeiseverguetung);
                Assert.Equal(QuareTix.Common.AlsavexExtensionMethods.Round(102.876543 * 12, 2).ToString(), row[1]);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The energy flow fills each placeholder of its template whole and with its own value:
        /// the vehicle's discharge shows the vehicle's (it showed the home battery's), and a name
        /// that holds a shorter one (StromverbrauchInklWrStandby, BoZuBa, ...) is not cut by the
        /// shorter one's value.
        /// </summary>
        [Fact]
        public void EnergyFlowFillsEachPlaceholderWithItsOwnValue()
        {
            var paths = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths;
            var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.ResultsPresenter).Assembly.GetType("BravoMex.PV.Desktop.WinForms.Chart.EnergieFlussSvg");
            string[] Shown(BravoMex.PV.Models.Enums.SystemTypeId kind, string template, params string[] placeholders)
            {
                var model = Project.ProjectFileTests.NewProject(kind);
                var results = model.ResultModel.SimulationResultsModel;
                results.Data.ResultsEnergyBalanceConfiguration.Add(new BravoMex.PV.Models.ResultsEnergyBalanceConfiguration());
                results.Data.ResultsEnergyBalanceInverter.Add(new BravoMex.PV.Models.ResultsEnergyBalanceInverter());
                results.Data.ResultsElectricCar.OverallResults.BatteryDischarge.YearlyValueSI = 3.6e8;
                results.Data.ResultsBatterySystem.OverallResults.BatteryDischarge.YearlyValueSI = 7.2e8;
                // (the program takes a template from its premium image folder before the shipped one)
                var file = System.IO.Path.Combine(paths.StartUpDir, BravoMex.PV.Main.ProgramManagement.ProgramManagement.AppInfo.PremiumFolderName,
                    System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(template)), System.IO.Path.GetFileName(template));
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
                System.IO.File.WriteAllText(file, "<svg xmlns=\"http://www.w3.org/2000/svg\">" + string.Concat(placeholders.Select(p => $"<text>{p}</text>")) + "</svg>");
                try
                {
                    var svg = (System.Xml.XmlDocument)type.GetMethod("GetEnergieFlussAsXml").Invoke(Activator.CreateInstance(type, true), new object[] { model, results, "project" });
                    return svg.GetElementsByTagName("text").Cast<System.Xml.XmlNode>().Select(t => t.InnerText).ToArray();
                }
                finally
                {
                    System.IO.File.Delete(file);
                    QuareTix.PV.Main.ProjectController.PMC = null;
                }
            }

            var car = Shown(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithEMobility, paths.ImageEnergyFlowWithCar, "BatLadungbisEntladungEV",
                "StromverbrauchInklWrStandby", "PVLadungKWhBat", "VerbrauchEFahrzeugAh", "BatVerlusteAh", "BatLadungbisEntladungGv", "HeizstabViaPV");
            var offGrid = Shown(BravoMex.PV.Models.Enums.SystemTypeId.OffGridPVWithBackUp, paths.ImageEnergyFlowOffgridWithGenerator, "BoZuBa");

            Assert.Equal("100", car[0]);
            Assert.All(car.Concat(offGrid), shown => double.Parse(shown, System.Globalization.CultureInfo.CurrentCulture));
        }

        private static void Set(object target, string field, object value) => target.GetType().GetField(field, Any).SetValue(target, value);
    }
}
