using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>The plant pages of the desktop program (018): PV field and e-car (see FormsTests for how pages are opened).</summary>
    [Collection("Project")]
    public class PlantPagesTests
    {
        /// <summary>
        /// The PV field page's tree menu: "copy losses" on one area's degradation node, then
        /// "paste losses" on another area's degradation node gives the second area the first's
        /// degradation.
        /// </summary>
        [Fact]
        public void PvFieldPageCopiesTheDegradationOfOneAreaIntoAnother()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                var areas = model.PvGeneratorModel.Data.ModuleAreaList;
                var second = areas.Area(areas.NewArea());
                second.Data.PvModuleModel.Data = areas[0].Data.PvModuleModel.Data;
                areas[0].Data.PvModuleDegradationModel.Data.LastValue.Value = 80;
                using (var page = new ucPvField("PV field"))
                {
                    // the page's tree (LoadPage itself also draws the degradation chart, which needs
                    // the chart control's titles that Mono's chart lacks)
                    page.LoadTreeview(areas[0].Data.Id);
                    var tree = Field<UltraTree>(page, "TvwModulFl");

                    tree.Nodes[0].Nodes[1].Selected = true;
                    Field<ToolStripMenuItem>(page, "tscmCopy").PerformClick();
                    tree.Nodes[1].Nodes[1].Selected = true;
                    Field<ToolStripMenuItem>(page, "tscmPaste").PerformClick();

                    Assert.Equal(80, second.Data.PvModuleDegradationModel.Data.LastValue.Value);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The PV field page shows a north-south tracked area's backtracking in its display-only
        /// box and leaves the stored value as it is (off here).
        /// </summary>
        [Fact]
        public void PvFieldPageShowsTrackingWithoutChangingBacktracking()
        {
            try
            {
                var area = Project.ProjectFileTests.NewProject().PvGeneratorModel.Data.ModuleAreaList[0];
                var tracking = area.Data.PvTrackingModel.Data;
                tracking.KindOfTracking.Value = 1;
                tracking.Backtracking.Value = false;
                using (var page = new ucPvField("PV field"))
                {
                    // (the tracking kinds, which the page's set-up fills before it draws its chart)
                    Field<ComboBox>(page, "cbPvMeasureKind").Items.AddRange(new object[] { "0", "1", "2", "3", "4" });
                    page.LoadTreeview(area.Data.Id);
                    typeof(ucPvField).GetMethod("ShowPvTracking", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { area });

                    Assert.False(tracking.Backtracking.Value);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The e-car page with a single car: its tree menu offers to duplicate the car, as the
        /// tool bar does, and not to copy its values to another car.
        /// </summary>
        [Fact]
        public void ECarPageOffersToDuplicateASingleCar()
        {
            try
            {
                Project.ProjectFileTests.NewProject();
                using (var page = new ucElektroAuto("E-car"))
                {
                    typeof(ucElektroAuto).GetMethod("ToolStripButtonStates", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);

                    Assert.True(Field<ToolStripMenuItem>(page, "CtsDuplicate").Enabled);
                    Assert.False(Field<ToolStripMenuItem>(page, "CtsCopyFromCurrentCar").Enabled);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The e-car page's "copy values to all cars" and "paste values" give the other cars the
        /// current car's settings and leave each car its own name, as the battery page's paste and
        /// apply-to-all do (the names label each car's results, e.g. the SOC legends).
        /// </summary>
        [Fact]
        public void ECarPagePastesCarSettingsAndKeepsEachCarsName()
        {
            try
            {
                var cars = Project.ProjectFileTests.NewProject().ElectricVehiclesModel.ListOfCars;
                cars[0].Data.Name = "Car A";
                cars[0].Data.AnzahlFahrzeuge = 3;
                // (without a car product the page's reload returns at once: its tree images stop
                // at hidden resources here, see README)
                cars[0].Data.CarAndStation = null;
                cars.Add(cars[0].Copy());
                cars[1].Data.Name = "Car B";
                cars[1].Data.AnzahlFahrzeuge = 1;
                using (var page = new ucElektroAuto("E-car"))
                {
                    void Click(string handler) => typeof(ucElektroAuto).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, System.EventArgs.Empty });
                    Click("CtsCopyAllFromCurrentCar_Click");

                    Assert.Equal(new[] { "Car A", "Car B" }, new[] { cars[0].Data.Name, cars[1].Data.Name });
                    Assert.Equal(3, cars[1].Data.AnzahlFahrzeuge);

                    cars[0].Data.AnzahlFahrzeuge = 5;
                    Click("CtsCopyFromCurrentCar_Click");
                    typeof(ucElektroAuto).GetField("_selectedIndex", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, 1);
                    Click("CtsPasteToCurrentCar_Click");

                    Assert.Equal("Car B", cars[1].Data.Name);
                    Assert.Equal(5, cars[1].Data.AnzahlFahrzeuge);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The battery system page's "apply to all" and "paste" give the other battery systems the
        /// settings but leave each connected where it was, as each keeps its name (each DC-coupled
        /// system went onto the source's inverter, which the plant check refuses: one DC battery
        /// system per inverter). After each click the page's reload stops at its tree image, a
        /// hidden resource here (see README); the handlers change the list before.
        /// </summary>
        [Fact]
        public void BatteryPageApplyToAllAndPasteKeepEachSystemsConnection()
        {
            try
            {
                var systems = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithBatteries).BatterySystemModel.ListOfBatterySystems;
                systems[0].AnzahlBatterieSysteme = 3;
                systems.Add(new BravoMex.PV.Models.BatterySystemModelData { BatterySystem = systems[0].BatterySystem, ConnectedWrOrMppIndex = 1 });
                using (var page = new ucBatterySystem("Battery"))
                {
                    void Click(string handler) => Record.Exception(() => typeof(ucBatterySystem).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, System.EventArgs.Empty }));
                    Click("toolStripButtonApplyForAll_Click");
                    Assert.Equal(3, systems[1].AnzahlBatterieSysteme);
                    Assert.Equal(new[] { 0, 1 }, new[] { systems[0].ConnectedWrOrMppIndex, systems[1].ConnectedWrOrMppIndex });

                    systems[0].AnzahlBatterieSysteme = 5;
                    Click("toolStripButtonCopy_Click_1");
                    typeof(ucBatterySystem).GetField("selectedIndex", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, 1);
                    Click("toolStripButtonPaste_Click");

                    Assert.Equal(5, systems[1].AnzahlBatterieSysteme);
                    Assert.Equal(1, systems[1].ConnectedWrOrMppIndex);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The wiring table's string list reaches the highest string number in use: configurations
        /// on strings 1 and 3 (a gap) offer three strings, so the loaded table keeps string 3.
        /// </summary>
        [Fact]
        public void WiringTableOffersStringsUpToTheHighestStringNumber()
        {
            var sc = new BravoMex.PV.Models.StringConfigurations();
            sc.Add(new BravoMex.PV.Models.SingleConfiguration(1, 10, System.Guid.Empty, System.Guid.Empty, System.Guid.Empty, 0));
            sc.Add(new BravoMex.PV.Models.SingleConfiguration(1, 10, System.Guid.Empty, System.Guid.Empty, System.Guid.Empty, 2));
            // (the grid's constructor needs DataGridView.EditingPanel, which Mono lacks; the list
            // reads nothing of the grid)
            var type = typeof(BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle.MppGrid);
            var grid = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(type);
            var list = (System.Collections.Generic.List<string>)type
                .GetMethod("GetStringConfigList", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { sc });

            Assert.Equal(3, list.Count);
        }

        /// <summary>
        /// The cables page shows the DC main cable's protective devices of the MPP tracker picked
        /// in its tracker box, as it shows that tracker's string cable devices (the DC table kept
        /// the first tracker's devices).
        /// </summary>
        [Fact]
        public void CablesPageShowsTheDcDevicesOfThePickedTracker()
        {
            try
            {
                Project.ProjectFileTests.NewProject();
                if (FormMain.Presenter == null) new FormMain();
                using (var host = new Form())
                using (var page = new ucCable("Cables") { Dock = DockStyle.Fill })
                {
                    host.Show();
                    host.Controls.Add(page);
                    try { page.LoadPage(); }
                    catch (System.FormatException) { } // under Mono the plant check at its end reads a separator by a hidden string
                    var trackers = Field<QuareTix.PV.Main.Cable.CableController>(page, "cableController").SelectedCablesPerInverterModel.Data.ListOfCablesPerMppTrackers;
                    trackers[1].SecurityDevices_Dc = new System.Collections.Generic.List<BravoMex.PV.Models.SecurityDevice>
                        { new BravoMex.PV.Models.SecurityDevice(BravoMex.Infrastructure.Common.Enums.PlanElementType.Fuse) };

                    Field<ucCableMPPTracker>(page, "Mpp").comboBoxMppTrackerSelection.SelectedIndex = 1;

                    Assert.Single(Field<ucCableDc>(page, "Dc").Presenter_DcCable.GetSecurityDevices());
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The cables page shown again for a project whose AC losses are given in detail, after one
        /// with an overall loss: the "detailed" choice is checked, as the page shows the detailed
        /// losses (neither choice was checked, as only "overall" was set from the project).
        /// </summary>
        [Fact]
        public void CablesPageShownAgainChecksTheDetailedLossesOfTheProject()
        {
            try
            {
                Project.ProjectFileTests.NewProject();
                if (FormMain.Presenter == null) new FormMain();
                using (var host = new Form())
                using (var page = new ucCable("Cables") { Dock = DockStyle.Fill })
                {
                    host.Show();
                    host.Controls.Add(page);
                    Record.Exception(() => page.LoadPage()); // under Mono the plant check at its end stops (see above)
                    Assert.True(Field<RadioButton>(page, "buttonCableLossesAll").Checked);

                    Project.ProjectFileTests.NewProject().AcGridModel.Data.IsGesamtverlust = false;
                    Record.Exception(() => page.LoadPage());

                    Assert.True(Field<RadioButton>(page, "buttonDetailedCableLosses").Checked);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A module area's degradation (ucDegradation, made when the PV field page is shown): the
        /// initial degradation's years, 1 by default, read "1 year" as the years' editor settles
        /// when 1 is typed (the loaded value left "years"). Under Mono the control stops at the
        /// end of its loading, where it draws its chart (the years are shown before), so its own
        /// constructor runs on an instance kept for the check.
        /// </summary>
        [Fact]
        public void DegradationPageShowsOneInitialYearInTheSingular()
        {
            try
            {
                Project.ProjectFileTests.NewProject();
                var page = (ucDegradation)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(ucDegradation));
                Record.Exception(() => typeof(ucDegradation).GetConstructor(System.Type.EmptyTypes).Invoke(page, null));

                Assert.Equal(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Jahr, Field<Label>(page, "lblInitialYears2").Text);
                page.Dispose();
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// The battery system page shows the usable battery capacity in kWh, as its connected load
        /// beside it is shown in kW and the page's other version shows it (a bare number). Under
        /// Mono the page's load stops at its tree images (hidden resources, see README), so its
        /// values are filled by the step the load runs next.
        /// </summary>
        [Fact]
        public void BatteryPageShowsTheUsableCapacityInKilowattHours()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithBatteries);
                var system = model.BatterySystemModel.ListOfBatterySystems[0];
                system.AnzahlBatterieSysteme = 2;
                system.BatterySystem.Company = new BravoMex.PV.Models.Company { Name = "Test Storage" };
                system.BatterySystem.Battery = new BravoMex.PV.Models.ProductsBattery { Name = "Li 10" }; // as the database's systems hold theirs
                using (var page = new ucBatterySystem("Battery"))
                {
                    Record.Exception(() => page.LoadPage());
                    typeof(ucBatterySystem).GetMethod("UpdateBatterySystemData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);

                    Assert.EndsWith(" kW", Field<Label>(page, "labelTextWertAnschlussleistung").Text);
                    Assert.EndsWith(" kWh", Field<Label>(page, "labelTextWertBatterieenergieC10").Text);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The e-car page shown again starts at its first day, as it starts at its first car: the
        /// day tab shown is the day its availability table edits (the tab picked before stayed
        /// selected while the table wrote Monday, so an hour ticked under "Wednesday" went to
        /// Monday).
        /// </summary>
        [Fact]
        public void ECarPageShownAgainEditsTheAvailabilityOfTheDayItsTabShows()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                model.AllInverterModel.Data.Verschaltungen.Clear(); // its checks read the engine's results file
                var car = model.ElectricVehiclesModel.ListOfCars[0];
                // (without a car product the page's reload returns at once: its tree images stop
                // at hidden resources here, see README)
                var product = car.Data.CarAndStation;
                car.Data.CarAndStation = null;
                car.Data.Availability = new bool[7 * 24];
                using (var host = new Form())
                using (var page = new ucElektroAuto("E-car"))
                {
                    host.Controls.Add(page);
                    host.Show();
                    var tabs = Field<TabControl>(page, "tabControlAvailability");
                    tabs.SelectedIndex = 2;

                    page.LoadPage();
                    car.Data.CarAndStation = product;
                    Field<DataGridView>(page, "dgvAvailability").Rows[0].Cells[5].Value = true;

                    Assert.Equal(new[] { tabs.SelectedIndex * 24 + 5 }, Enumerable.Range(0, car.Data.Availability.Length).Where(hour => car.Data.Availability[hour]));
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The cables page in overall-loss mode: the AC loss typed in percent reaches the project as
        /// its fraction, and showing the page keeps a project's loss (the range was given in
        /// percent where the value and its siblings hold fractions, so the box ran from 50 to
        /// 2500 %, and the check before showing compared the fraction with that range: every loss
        /// was set to 0).
        /// </summary>
        [Fact]
        public void CablesPageTakesTheOverallLossTypedInPercent()
        {
            try
            {
                var loss = Project.ProjectFileTests.NewProject().AcGridModel.Data.Gesamtverlust;
                loss.Value = 0.02;
                if (FormMain.Presenter == null) new FormMain();
                using (var host = new Form())
                using (var page = new ucCable("Cables") { Dock = DockStyle.Fill })
                {
                    host.Show();
                    host.Controls.Add(page);
                    try { page.LoadPage(); }
                    catch (System.FormatException) { } // under Mono the plant check at its end reads a separator by a hidden string
                    Assert.Equal(0.02, loss.Value, 6);

                    Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(page, "numericEditorGesamtverlustAC").Value = 3.5;

                    Assert.Equal(0.035, loss.Value, 6);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The economy page takes a falling heating or heat-pump electricity price as its five
        /// sibling price-change rows take a falling price: -2 % a year is stored as -0.02 (their
        /// editors kept the default range from 0, so a negative change could not be entered). The
        /// two rows show their unit, as the demand tariff's price change row beside them does
        /// (their unit labels stayed empty).
        /// </summary>
        [Fact]
        public void EconomyPageTakesAFallingHeatPrice()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithThermal);
                model.AllInverterModel.Data.Verschaltungen.Clear(); // its checks read the engine's results file
                using (var page = new ucEconomy("Economy"))
                {
                    page.LoadPage();
                    var unit = Field<Label>(page, "labelDemandPriceChangeUnit").Text;
                    Assert.Equal(unit, Field<Label>(page, "labelHeatingPriceChangeUnit").Text);
                    Assert.Equal(unit, Field<Label>(page, "labelHeatPumpPriceChangeUnit").Text);

                    Field<NumericUpDown>(page, "heatingPriceChangeEditor").Value = -2;
                    Field<NumericUpDown>(page, "heatPumpPriceChangeEditor").Value = -3;

                    Assert.Equal(-0.02, model.EconomyModel.Data.PreisaenderungsfaktorArbeitspreisWaerme);
                    Assert.Equal(-0.03, model.EconomyModel.Data.PreisaenderungsfaktorArbeitspreisWaermepumpenStrom);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The load-shedding editor's time series tab (018 ucLastabwurf) of a group whose profile
        /// was imported in 5-minute values (the carpet plot on the tab beside it and the plant
        /// check read 105120 values as 5 minutes) spans the year: its last point is 31 December
        /// 23:55 (it was taken as minute values and ended on 14 March). Under Mono the editor's
        /// constructor stops where its layout's font scaling resizes the carpet plot before the
        /// group is set; the group is then set as the constructor sets it.
        /// </summary>
        [Fact]
        public void LoadSheddingTimeSeriesOfAFiveMinuteConsumptionCoversOneYear()
        {
            // As the consumption page builds an imported profile: a list of the profile's length.
            var values = new BravoMex.PV.Models.ConsumptionListModel(true, 105120);
            values.Data.Clear();
            values.Data.AddRange(Enumerable.Range(0, 105120).Select(i => (double)(i % 288)));
            var profile = new BravoMex.PV.Models.ImportedConsumptionModel().Data;
            profile.Values = values;
            var group = new BravoMex.PV.Models.ConsumptionModel().Data.ConsumptionGroups[0];
            group.Data.ImportedLastprofil.Add(profile);
            var page = (ucLastabwurf)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(ucLastabwurf));
            Record.Exception(() => typeof(ucLastabwurf).GetConstructors()[0].Invoke(page, new object[] { null, group, null }));
            typeof(ucLastabwurf).GetField("_consumption", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, group);
            using (var host = new Form())
            {
                host.Controls.Add(page);
                host.Show();

                // (Mono's chart has no titles, so ConfigureChart stops after keeping the chart's data)
                Record.Exception(() => Field<TabControl>(page, "tabControl2").SelectedTab = Field<TabPage>(page, "tabGraph"));

                var chart = Field<QuareTix.PV.Main.GUI.ChartDTO>(Field<Panel>(page, "pnlChart").Controls[0], "aDiagramm");
                Assert.Equal(new System.DateTime(2014, 12, 31, 23, 55, 0), chart.DataXY[0].Values.Keys.Last());
            }
        }

        /// <summary>
        /// The thermal page (018 ucThermalSystem, in the layout written for the build) shows a new thermal
        /// project's storage tank height of 1.9 m and a 1.25 kW heating element with the decimals
        /// their lowest values (0.1 m, 0.01 kW) take (the boxes had none and showed 2 and 1).
        /// Under Mono the page's constructor stops at the tree icons it looks up by hidden names,
        /// after the boxes are made.
        /// </summary>
        [Fact]
        public void ThermalPageShowsTheStorageHeightAndHeatingElementPowerWithDecimals()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithThermal);
                model.ThermalModel.Data.StorageTankHeatingRodPowerSteps = new double[] { 1250 };
                var page = (ucThermalSystem)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(ucThermalSystem));
                Record.Exception(() => typeof(ucThermalSystem).GetConstructor(new[] { typeof(string) }).Invoke(page, new object[] { "Thermal" }));
                using (var host = new Form())
                {
                    host.Controls.Add(page);
                    host.Show();
                    // (LoadValues stops after the storage tank, at the warm-water profile the test project lacks)
                    Record.Exception(() => page.LoadPage());

                    Assert.Equal(1.9m, decimal.Parse(Field<Control>(page, "numStorageHeight").Text, System.Globalization.CultureInfo.CurrentCulture));
                    Assert.Equal(1.25m, decimal.Parse(Field<Control>(page, "numHeatingElementPower").Text, System.Globalization.CultureInfo.CurrentCulture));
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }
    }
}
