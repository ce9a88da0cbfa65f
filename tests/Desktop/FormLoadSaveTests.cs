using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Models;
using Infragistics.Win.UltraWinTree;
using QuareTix.Common.Forms;
using Xunit;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>
    /// Forms and pages of the desktop program (018) filled from their model and edited: what is
    /// typed in reaches the model, and filling the page writes nothing back.
    /// </summary>
    [Collection("Project")]
    public class FormLoadSaveTests
    {
        /// <summary>
        /// The PV field page (018's ucPvField), filled with the selected area as selecting it does:
        /// the module count, the tilt, the azimuth and the kind of tracking chosen reach the area.
        /// </summary>
        [Fact]
        public void PvFieldPageWritesItsInputsIntoTheArea()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                // No grid inverters: their check simulates the wiring, whose results file cannot be read back (hidden separators).
                model.AllInverterModel.Data.Verschaltungen.Clear();
                var area = model.PvGeneratorModel.Data.ModuleAreaList[0];
                int count = area.Data.ModulanzahlDirekteEingabe.Value + 1;
                using (var page = PvFieldEditsTests.OpenPage(area))
                {
                    page.LoadArea(area);

                    Field<AlsavexNumericEditor>(page, "NudIndexModulanzahlAlleFlaechen").Value = count;
                    Field<AlsavexNumericEditor>(page, "NudPvTrackingRotationLimitOne").Value = 20;
                    Field<AlsavexNumericEditor>(page, "NudPvTrackingRotationLimitTwo").Value = 10;

                    Assert.Equal(count, area.Data.ModulanzahlDirekteEingabe.Value);
                    Assert.Equal(20, area.Data.ModulneigungDirekteEingabe.Value);
                    Assert.Equal(10, area.Data.ModulausrichtungDirekteEingabe.Value);

                    Field<ComboBox>(page, "cbPvMeasureKind").SelectedIndex = 1;
                    Assert.Equal(1, area.Data.PvTrackingModel.Data.KindOfTracking.Value);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The PV field page's tree: with an area's degradation node clicked, the copy command
        /// names the degradation it copies (it named the shading for either node).
        /// </summary>
        [Fact]
        public void PvFieldPageNamesTheSelectedDegradationInItsCopyCommand()
        {
            try
            {
                var area = Project.ProjectFileTests.NewProject().PvGeneratorModel.Data.ModuleAreaList[0];
                using (var host = new Form())
                using (var page = PvFieldEditsTests.OpenPage(area))
                {
                    host.Controls.Add(page);
                    host.Show();
                    var tree = Field<UltraTree>(page, "TvwModulFl");
                    tree.Focus();

                    tree.Nodes[0].Nodes[1].Selected = true;

                    Assert.Contains(BravoMex.Infrastructure.Resources.Properties.Resources.rs_Moduldegradation, Field<ToolStripMenuItem>(page, "tscmCopy").Text);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The battery system page (018's ucBatterySystem): choosing the inverter a DC-coupled
        /// battery system is connected to is taken (the page parsed the connection's name as
        /// "array-inverter", which the battery system does not write, and threw).
        /// </summary>
        [Fact]
        public void BatteryPageTakesTheInverterChosenForADcCoupledSystem()
        {
            Dictionary<string, PruefstellenResultsDTO> cache = null;
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithBatteries);
                // The plant check's test points come from a simulation whose results file cannot be read back (hidden separators).
                var area = model.PvGeneratorModel.Data.ModuleAreaList[0];
                var second = new WrModel(); // a second inverter of the area's wiring, the one chosen
                second.Copy(model.AllInverterModel.Data.Verschaltungen[0][0], System.Guid.NewGuid(), area.Data.Id, false);
                model.AllInverterModel.Data.Verschaltungen[0].Add(second);
                var limits = model.AllInverterModel.Verschaltungsgrenzen;
                var temperatures = new BravoMex.PV.Tools.CalculationModule.NecTemperatures(model);
                cache = Field<Dictionary<string, PruefstellenResultsDTO>>(QuareTix.PV.Main.Inverter.CalculatePruefstellen.Instance, "cache");
                cache[new PruefstellenDTO
                {
                    Einbausituation = area.UsedEinbausituation, PvModuleModel = area.Data.PvModuleModel, GLeer = limits.GLeerU.Value, GMax = limits.GMaxMppU.Value,
                    GMin = limits.GMinMppU.Value, TLeer = temperatures.TLeerlauf, TMax = temperatures.TMax, TMin = temperatures.TMin,
                }.ToString()] = new PruefstellenResultsDTO { U0 = 45, UMax = 40, UMin = 30 };
                var battery = model.BatterySystemModel.ListOfBatterySystems[0];
                battery.BatterySystem = new ProductsBatterySystemOngrid
                {
                    Coupling = BravoMex.PV.Models.Enums.BatSysCouplingType.DcIntermediate, NumberOfBatteriesPerString = 12, NumberOfBatteryStrings = 1,
                    Battery = new ProductsBattery { BatteryType = BravoMex.PV.Models.Enums.BatteryType.LithiumIonsLithiumIronPhosphate, RatedVoltage = 2, NumberOfCellsSerie = 1, CapacityAt10 = 100 },
                };
                using (var page = new ucBatterySystem("Battery"))
                {
                    page.GetType().GetMethod("FillConnectInverterCombobox", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);

                    Field<ComboBox>(page, "comboBoxBatSystemConnection").SelectedIndex = 1;

                    Assert.Equal(1, battery.ConnectedWrOrMppIndex);
                }
            }
            finally
            {
                cache?.Clear();
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The battery system page with a DC-coupled battery system in a project without inverters:
        /// the list of inverters to connect it to stays empty, without a selection (the page chose
        /// the first entry of the empty list and threw).
        /// </summary>
        [Fact]
        public void BatteryPageOfADcCoupledSystemWithoutInverters()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithBatteries);
                model.AllInverterModel.Data.Verschaltungen.Clear();
                model.BatterySystemModel.ListOfBatterySystems[0].BatterySystem = new ProductsBatterySystemOngrid { Coupling = BravoMex.PV.Models.Enums.BatSysCouplingType.DcIntermediate };
                using (var page = new ucBatterySystem("Battery"))
                {
                    page.GetType().GetMethod("FillConnectInverterCombobox", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);

                    Assert.Equal(-1, Field<ComboBox>(page, "comboBoxBatSystemConnection").SelectedIndex);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }
}
