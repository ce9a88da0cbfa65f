using System.Linq;
using System.Reflection;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Tests.Project;
using BravoMex.Simulation.Core;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Simulation;
using QuareTix.PV.Plantbuilder;
using Xunit;

namespace BravoMex.PV.Tests
{
    /// <summary>
    /// Engine classes no part holds, written for the build, run as the program's callers join them.
    /// </summary>
    [Collection("Project")]
    public class WrittenClassesTests
    {
        /// <summary>
        /// The lithium battery's cycle load is the share of its cycle life used, as the results
        /// manager reads it (025 CalculateBatterieLebensdauer: the lifetime in years is one over
        /// the year's cycle load) and as the plant builder hands it the battery's cycle numbers
        /// (027 AddBattery: LifeCycles20..80 at the depths 0.2..0.8). An AC battery plant run
        /// through the first 12 hours of the year discharges into the load: the SOC drawn, over
        /// the 100 cycles at the battery's depth of discharge of 0.8, each 0.8 deep. It counted
        /// half a cycle per full discharge and no cycle number, so a year gave a lifetime of days.
        /// </summary>
        [Fact]
        public void LithiumBatteryCycleLoadIsTheShareOfItsCycleLifeUsed()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                ProjectController.PMC.InitProjectModel(BravoMex.PV.Main.ProjectTypeList.GetListOfSystemTypes().First(t => t.Id == SystemTypeId.OnGridPVWithBatteries), Einspeisekonzept.NotSpecified);
                model.BatterySystemModel.ListOfBatterySystems[0].BatterySystem = new ProductsBatterySystemOngrid
                {
                    NominalPower = 2000, MaxCharge = 2000, MaxDischarge = 2000, Coupling = BatSysCouplingType.Ac, SocMin = 0.2, SocBoostEnd = 0.9, SocEqualEnd = 0.95, NumberOfBatteriesPerString = 12, NumberOfBatteryStrings = 1,
                    E0 = 0.95, E5 = 0.95, E10 = 0.95, E20 = 0.95, E30 = 0.95, E50 = 0.95, E75 = 0.95, E100 = 0.95,
                    Battery = new ProductsBattery { BatteryType = BatteryType.LithiumIonsLithiumIronPhosphate, RatedVoltage = 3.2, NumberOfCellsSerie = 1, CapacityAt10 = 1, LifeCycles20 = 1000, LifeCycles40 = 400, LifeCycles60 = 200, LifeCycles80 = 100 },
                };

                new SimulationFrameworkController();
                var plant = new QuareTix.PV.Plantbuilder.SimulationFactory().MakeSimulationFrameworkPlantBuilder(SimulationType.OnGrid, model,
                    ProgramManagement.Paths.Visu3DAbschGradeDirPath, ProgramManagement.Paths.Visu3DAbschGradeDiffPath).BuildPlant();
                var manager = new SimulationManager(ProgramManagement.Paths.SimResultsHourlyPath);
                manager.LoadSystem(plant, new SimulationInfos(3600, 3600, 0, 12 * 3600, false));
                manager.SetStepDelegate((promille, day) => { });
                manager.StartSimulation();
                // The engine runs its own copy of the plant, and its results file is read through
                // hidden separators: the battery is read from the engine's plant.
                var engine = typeof(SimulationManager).GetField("_defSim", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(manager);
                var enginePlant = (BravoMex.Simulation.Core.Plant)engine.GetType().GetProperty("CurrentPlant", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(engine);
                var battery = enginePlant.Components.OfType<LiIonBatterie>().Single();

                Assert.True(battery.SOCValue.Value < 0.9);
                Assert.Equal((0.95 - battery.SOCValue.Value) / (0.8 * 100), battery.Zyklenbelastung.Value, 8);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }
    }
}
