using System.Linq;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.Simulation.Core;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Simulation;
using QuareTix.PV.Plantbuilder;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class SimulationTests
    {
        /// <summary>
        /// A small on-grid project (a new project's module area of the shipped default 400 W module on
        /// the default 5 kW two-tracker inverter, 9 modules per tracker, the shipped Berlin climate file): the
        /// SimulationFrameworkController prepares its climate data, and the plant is built from the
        /// model as the controller's SimulatePlant builds it and loaded into the engine (033)
        /// through the SimulationManager (002), which runs it for the first 12 hours of the year in
        /// hourly steps and reports its progress up to 1000 per mille. The engine runs its own copy
        /// of the plant (033 InterfaceConverter), so the results stay out of the builder's plant;
        /// the controller's results manager (025 FullPlantResultManager) finds the builder's
        /// inverter, balance zones and PV fields by name to log them, and every result is read back
        /// from the engine's results file, whose separators are hidden strings (033 LoggingController).
        /// </summary>
        [Fact]
        public void SmallProjectIsBuiltIntoAPlantAndLoadedIntoTheEngine()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                Assert.Equal(18, model.AllInverterModel.UsedInverters[0].Modulanzahl);

                new SimulationFrameworkController();
                var plant = new QuareTix.PV.Plantbuilder.SimulationFactory().MakeSimulationFrameworkPlantBuilder(SimulationType.OnGrid, model,
                    ProgramManagement.Paths.Visu3DAbschGradeDirPath, ProgramManagement.Paths.Visu3DAbschGradeDiffPath).BuildPlant();
                var manager = new SimulationManager(ProgramManagement.Paths.SimResultsHourlyPath);
                manager.LoadSystem(plant, new SimulationInfos(3600, 3600, 0, 12 * 3600, false));
                // The controller's results manager then finds the builder's inverter and PV field zones to log them.
                var results = new QuareTix.PV.Main.Simulation.SimulationFactory().MakeSimulationFrameworkResultsManager(SimulationType.OnGrid, model, true, plant, ProgramManagement.Paths.Visu3DAbschGradeDirPath);
                var logged = string.Join(" ", results.ResultGroups.SelectMany(group => group.Loggings).Select(logging => logging.ComponentName + "." + logging.LoggingName));
                Assert.Contains(SimDict.EnergieBilanzZoneWR + "0_0.", logged);
                Assert.Contains(SimDict.EnergieBilanzZonePV + "0_0_1", logged);
                Assert.Contains(SimDict.PVFeld + "0-0-1", logged);
                var lastPromille = -1;
                manager.SetStepDelegate((promille, day) => lastPromille = promille);
                manager.StartSimulation();
                Assert.Equal(1000, lastPromille);

                Assert.Equal(18, plant.ComponentInterfaces.OfType<PVGenerator>().Single().PartInterfaces.OfType<PVModul>().Count());
                // The shipped default inverter (5 kW AC, 96.7 % at full load) gives the engine's inverter its DC rating.
                Assert.Equal(5000 / 0.967, plant.ComponentInterfaces.OfType<Wechselrichter>().Single().P_DC_Nenn.Value, 1);
                Assert.Single(plant.ComponentInterfaces.OfType<EnergieBilanz>());
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// An AC battery project with two battery systems: its plant runs for 12 hours (each
        /// battery hands its voltage to its battery system), and the results manager logs each
        /// battery system under the name the plant builder gives it (027 AddBatterySystem: "BS"
        /// and the index).
        /// </summary>
        [Fact]
        public void AcBatteryPlantRunsAndItsResultsManagerLogsEachBatterySystem()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                ProjectController.PMC.InitProjectModel(BravoMex.PV.Main.ProjectTypeList.GetListOfSystemTypes().First(t => t.Id == SystemTypeId.OnGridPVWithBatteries), Einspeisekonzept.NotSpecified);
                var product = new ProductsBatterySystemOngrid
                {
                    NominalPower = 2000, MaxCharge = 2000, MaxDischarge = 2000, Coupling = BatSysCouplingType.Ac, SocMin = 0.2, SocBoostEnd = 0.9, SocEqualEnd = 0.95, NumberOfBatteriesPerString = 12, NumberOfBatteryStrings = 1,
                    Battery = new ProductsBattery { BatteryType = BatteryType.LithiumIonsLithiumIronPhosphate, RatedVoltage = 2, NumberOfCellsSerie = 1, CapacityAt10 = 100 },
                };
                model.BatterySystemModel.ListOfBatterySystems[0].BatterySystem = product;
                model.BatterySystemModel.ListOfBatterySystems.Add(new BatterySystemModelData { BatterySystem = product });

                new SimulationFrameworkController();
                var plant = new QuareTix.PV.Plantbuilder.SimulationFactory().MakeSimulationFrameworkPlantBuilder(SimulationType.OnGrid, model,
                    ProgramManagement.Paths.Visu3DAbschGradeDirPath, ProgramManagement.Paths.Visu3DAbschGradeDiffPath).BuildPlant();
                var results = new QuareTix.PV.Main.Simulation.SimulationFactory().MakeSimulationFrameworkResultsManager(SimulationType.OnGrid, model, true, plant, ProgramManagement.Paths.Visu3DAbschGradeDirPath);
                var logged = string.Join(" ", results.ResultGroups.SelectMany(group => group.Loggings).Select(logging => logging.LoggingName));

                Assert.Contains(SimDict.BatterySystem + "BS0", logged);
                Assert.Contains(SimDict.BatterySystem + "BS1", logged);

                var manager = new SimulationManager(ProgramManagement.Paths.SimResultsHourlyPath);
                manager.LoadSystem(plant, new SimulationInfos(3600, 3600, 0, 12 * 3600, false));
                var lastPromille = -1;
                manager.SetStepDelegate((promille, day) => lastPromille = promille);
                manager.StartSimulation();
                Assert.Equal(1000, lastPromille);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// An off-grid project with a backup generator: the cluster's SOC starts at the generator's
        /// switching thresholds averaged over the day, each pair weighted by the time it applies
        /// (SOC1/SOC2 from Time1 to Time2, SOC3/SOC4 from Time2 to Time1, as 027 MakeSocControl
        /// and the generator page (018 ucPrioritaet) take them). With the default window 23:00 to
        /// 00:00, which neither enters, SOC3/SOC4 apply all day: 70 %, not the 108 % a negative
        /// weight of the first pair gave.
        /// </summary>
        [Theory]
        [InlineData("06:00", "20:00", 60, 40, 50, 30, 0.4583)]
        [InlineData("23:00", "00:00", 40, 20, 80, 60, 0.7)]
        public void OffGridClusterStartsAtTheGeneratorsTimeWeightedSoc(string time1, string time2, double soc1, double soc2, double soc3, double soc4, double expected)
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OffGridPVWithBackUp);
                var soc = model.BackupGeneratorModel.Data.SocSwitchModel.Data;
                soc.Time1.Value = time1; soc.Time2.Value = time2; soc.SOC1.Value = soc1; soc.SOC2.Value = soc2; soc.SOC3.Value = soc3; soc.SOC4.Value = soc4;
                var cluster = model.ClusterConfigurationModel.Data.Clusters[0].Data;
                cluster.BatteryOffGridModel.Data.Battery = new ProductsBattery { BatteryType = BatteryType.LeadAcidEnclosedGel, RatedVoltage = 2, NumberOfCellsSerie = 1, CapacityAt10 = 100 };
                cluster.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid = new ProductsBatteryInverterOffgrid { AC_RatedPower_25C = 4600, AC_RatedVoltage = 230, Batt_RatedInputVoltage = 48 };

                new SimulationFrameworkController();
                var plant = new QuareTix.PV.Plantbuilder.SimulationFactory().MakeSimulationFrameworkPlantBuilder(SimulationType.OffGrid, model,
                    ProgramManagement.Paths.Visu3DAbschGradeDirPath, ProgramManagement.Paths.Visu3DAbschGradeDiffPath).BuildPlant();
                var inSoc = plant.ComponentInterfaces.OfType<ClusterV2>().Single().InSOC.FullName;
                var connection = plant.ConnectionInterfaces.Single(c => c.Components.Zip(c.Ports, (component, port) => component + "." + port).Contains(inSoc));

                // 50 % for 14 hours and 40 % for 10 hours.
                Assert.Equal(expected, double.Parse(connection.InitialValue, System.Globalization.CultureInfo.InvariantCulture));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// An e-mobility project's plant is built with the car's battery (a mobile system, not lead
        /// acid, as the builder's active-material switch takes it) and runs.
        /// </summary>
        [Fact]
        public void EMobilityPlantIsBuiltWithTheCarsBatteryAndRuns()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithEMobility);
                var car = model.ElectricVehiclesModel.ListOfCars[0].Data;
                for (int hour = 0; hour < car.Availability.Length; hour++)
                    car.Availability[hour] = hour % 24 < 7 || hour % 24 >= 18; // at home at night

                new SimulationFrameworkController();
                var plant = new QuareTix.PV.Plantbuilder.SimulationFactory().MakeSimulationFrameworkPlantBuilder(SimulationType.OnGrid, model,
                    ProgramManagement.Paths.Visu3DAbschGradeDirPath, ProgramManagement.Paths.Visu3DAbschGradeDiffPath).BuildPlant();
                var manager = new SimulationManager(ProgramManagement.Paths.SimResultsHourlyPath);
                manager.LoadSystem(plant, new SimulationInfos(3600, 3600, 0, 12 * 3600, false));
                var lastPromille = -1;
                manager.SetStepDelegate((promille, day) => lastPromille = promille);
                manager.StartSimulation();
                Assert.Equal(1000, lastPromille);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The minute synthesis reports its progress by day on a bar from 0 to 365 (025's
        /// FormProgress as PrepareMeteoData makes it); the last day fills the bar (the redraw step
        /// compared with 100, so from day 101 on the bar stayed one day short).
        /// </summary>
        [Fact]
        public void DayProgressBarReachesTheLastDay()
        {
            using (var form = new BravoMex.PV.GUI.Forms.FormProgress("Minutes", 0, 365) { ProgrammaticClose = true })
            {
                form.UpdateProgress(null, new PVModelling.MinuteSplitter.ProgressEventArgs(365));

                Assert.Equal(365, form.ultraProgressBar.Value);
            }
        }
    }
}
