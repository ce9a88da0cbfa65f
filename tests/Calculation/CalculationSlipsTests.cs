using System.Linq;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Tests.Project;
using BravoMex.Simulation.Core;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Simulation;
using Xunit;

namespace BravoMex.PV.Tests.Calculation
{
    /// <summary>
    /// Slips in the calculation parts, shown through the plants the plant builder (027) builds from a project.
    /// </summary>
    [Collection("Project")]
    public class CalculationSlipsTests
    {
        private class Profile : IConsumption
        {
            public ConsumptionListModel Values { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// A quarter-hour load profile (in W, as the consumption list sums and normalises it) reaches
        /// the engine's consumer in W: as its hourly means on an hourly run, as it stands on a minute run,
        /// as an hourly profile does.
        /// </summary>
        [Fact]
        public void QuarterHourLoadReachesTheEnginesConsumerInW()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                var load = new ConsumptionListModel(true, 35040);
                for (int i = 0; i < load.Data.Count; i++) load.Data[i] = i % 4 == 0 ? 6000 : 2000;
                var group = model.ConsumptionModel.Data.ConsumptionGroups[0];
                group.Data.ImportedLastprofil.Add(new Profile { Name = "House", Values = load });
                group.HasChanged = true;
                var quarterHours = group.LastSummeW.Data;

                double[] Consumer()
                {
                    new SimulationFrameworkController();
                    var plant = new QuareTix.PV.Plantbuilder.SimulationFactory().MakeSimulationFrameworkPlantBuilder(QuareTix.PV.Plantbuilder.SimulationType.OnGrid, model,
                        ProgramManagement.Paths.Visu3DAbschGradeDirPath, ProgramManagement.Paths.Visu3DAbschGradeDiffPath).BuildPlant();
                    return plant.ComponentInterfaces.OfType<Verbraucher>().Single().verbrauch.Value;
                }

                Assert.Equal(quarterHours.Take(4).Average(), Consumer()[0], 6);
                model.MeteoModel.Data.IsIrradianceInOneMinuteResolution = true;
                Assert.Equal(quarterHours[1], Consumer()[1], 6);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }
    }
}
