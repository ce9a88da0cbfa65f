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
            // (the shipped images are blank placeholders; a template of the shown values goes where the program looks first, the premium image folder)
            string auto = ProgramManagement.Paths.ImageEnergyFlowOffgridWithoutGenerator;
            string premium = Path.Combine(ProgramManagement.Paths.StartUpDir, ProgramManagement.AppInfo.PremiumFolderName);
            string template = Path.Combine(premium, Path.GetFileName(Path.GetDirectoryName(auto)), Path.GetFileName(auto));
            bool premiumExisted = Directory.Exists(premium);
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(template));
                File.WriteAllText(template, "SystemverlusteKwh;Lastabwurf;WechselrichterStandby;Gesamtverluste");
                var model = Project.ProjectFileTests.NewProject(SystemTypeId.OffGridPV);
                var results = model.ResultModel.SimulationResultsModel;
                results.Data.ResultsOffGrid.SystemLosses.YearlyValueSI = 3.6e8;
                results.Data.ResultsConsumption.ConsumptionLoadShedding.YearlyValueSI = 7.2e8;
                results.Data.ResultsOffGrid.InverterStandByLosses.YearlyValueSI = 1.8e8;
                var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.ResultsPresenter).Assembly.GetType("BravoMex.PV.Desktop.WinForms.Chart.EnergieFlussSvg");

                var text = (string)type.GetMethod("GenerateEnergieFluss").Invoke(Activator.CreateInstance(type, true), new object[] { model, results, "project" });

                var values = text.Split(';').Select(v => double.Parse(v, CultureInfo.CurrentCulture)).ToArray();
                Assert.Equal(values[0] + values[1] + values[2], values[3]);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
                if (premiumExisted)
                    File.Delete(template);
                else if (Directory.Exists(premium))
                    Directory.Delete(premium, true);
            }
        }

        private static void Set(object target, string field, object value) => target.GetType().GetField(field, Any).SetValue(target, value);
    }
}
