using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models.Enums;
using Xunit;
using Resources = BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>Slips in the desktop program's (018) results logic.</summary>
    [Collection("Project")]
    public class PresenterSlipsTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// The off-grid consumers table's total consumption is the load after shedding, the cable
        /// losses and the inverter standby, the parts it lists above it (it took the standby off).
        /// </summary>
        [Fact]
        public void OffGridConsumersTableTotalsTheLoadCableLossesAndStandby()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(SystemTypeId.OffGridPV);
                var results = model.ResultModel.SimulationResultsModel;
                results.Data.ResultsOffGrid.SystemLosses.YearlyValueSI = 3.6e8;
                results.Data.ResultsConsumption.ConsumptionLoadShedding.YearlyValueSI = 7.2e8;
                results.Data.ResultsOffGrid.InverterStandByLosses.YearlyValueSI = 1.8e8;
                // (the presenter's own constructor builds every table from a whole simulation)
                var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.ResultsPresenter);
                var presenter = FormatterServices.GetUninitializedObject(type);
                Set(presenter, "_projectModel", model);
                Set(presenter, "SimResultsModel", results);
                Set(presenter, "_resultsConfig", new BravoMex.PV.Desktop.WinForms.Presenters.ResultsConfig { isOffGrid = true, hasConsumption = true });

                var rows = ((DataTable)type.GetMethod("TableConsumers", Any).Invoke(presenter, null)).Rows.Cast<DataRow>().ToList();

                double Value(string caption) => double.Parse((string)rows.First(r => (r[0] as string) == caption)[1], CultureInfo.CurrentCulture);
                Assert.Equal(Value(Resources.RS_VerbrauchLastabwurf) + Value(Resources.RS_Kabelverluste) + Value($"{Resources.RS_StandbyVerbrauch} {Resources.RS_Wechselrichter}"), Value(Resources.RS_Gesamtverbrauch));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The off-grid energy flow's total losses are its system losses, load shedding and
        /// inverter standby, the three losses it shows (it counted the system losses twice and
        /// left the standby out).
        /// </summary>
        [Fact]
        public void OffGridEnergyFlowTotalsItsSystemLossesLoadSheddingAndStandby()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(SystemTypeId.OffGridPV);
                var results = model.ResultModel.SimulationResultsModel;
                results.Data.ResultsOffGrid.SystemLosses.YearlyValueSI = 3.6e8;
                results.Data.ResultsConsumption.ConsumptionLoadShedding.YearlyValueSI = 7.2e8;
                results.Data.ResultsOffGrid.InverterStandByLosses.YearlyValueSI = 1.8e8;

                var svg = EnergyFlow(model, results);

                Assert.Equal(Value(svg, "System losses") + Value(svg, "Load shedding") + Value(svg, "Inverter standby"), Value(svg, "Total losses"));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The results page's energy flow graphic of a grid-connected system with consumption is
        /// the shipped template filled with the project's title and values (the templates were
        /// blank images, so the graphic could not be read as SVG).
        /// </summary>
        [Fact]
        public void EnergyFlowShowsTheProjectsTitleAndValues()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                model.ProjectInfoModel.Data.Projekttitel.Value = "Haus Nord";
                var results = model.ResultModel.SimulationResultsModel;
                results.Data.ResultsEnergyBalanceConfiguration.Add(new BravoMex.PV.Models.ResultsEnergyBalanceConfiguration());
                results.Data.ResultsEnergyBalanceInverter.Add(new BravoMex.PV.Models.ResultsEnergyBalanceInverter());
                results.Data.ResultsConsumption.Consumption.YearlyValueSI = 3.6e9;
                results.Data.ResultsConsumption.GridSupply.YearlyValueSI = 1.8e9;

                var svg = EnergyFlow(model, results);

                Assert.Contains(svg.GetElementsByTagName("text").Cast<System.Xml.XmlNode>(), text => text.InnerText.EndsWith(": Haus Nord"));
                Assert.Equal(1000, Value(svg, "Consumption"));
                Assert.Equal(500, Value(svg, "Grid supply"));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>The energy flow graphic as the results presenter draws it.</summary>
        private static System.Xml.XmlDocument EnergyFlow(BravoMex.PV.Models.ProjectModel model, BravoMex.PV.Models.SimulationResultsModel results)
        {
            var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.ResultsPresenter).Assembly.GetType("BravoMex.PV.Desktop.WinForms.Chart.EnergieFlussSvg");
            return (System.Xml.XmlDocument)type.GetMethod("GetEnergieFlussAsXml").Invoke(Activator.CreateInstance(type, true), new object[] { model, results, "project" });
        }

        /// <summary>The value the graphic shows under a caption.</summary>
        private static double Value(System.Xml.XmlDocument svg, string caption) =>
            double.Parse(svg.GetElementsByTagName("text").Cast<System.Xml.XmlNode>().Single(text => text.InnerText.StartsWith(caption + ": ")).InnerText.Substring(caption.Length + 2), CultureInfo.CurrentCulture);

        private static void Set(object target, string field, object value) => target.GetType().GetField(field, Any).SetValue(target, value);
    }
}
