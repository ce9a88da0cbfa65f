using System.Linq;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Tests.Project;
using BravoMex.Simulation.Core;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Simulation;
using Xunit;

namespace BravoMex.PV.Tests
{
    /// <summary>
    /// Plants the plant builder (027) builds from a project, run in the engine (033).
    /// </summary>
    [Collection("Project")]
    public class PlantParametersTests
    {
        private class Profile : IConsumption
        {
            public ConsumptionListModel Values { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// A surplus consumer's powers, entered in kW (its dialog), reach the engine's consumer in W,
        /// the unit it compares the surplus (current times grid voltage) with.
        /// </summary>
        [Fact]
        public void SurplusConsumerTakesItsPowersInW()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                var surplus = model.ConsumptionModel.Data.ConsumptionGroups[0].Data.UeberschussVerbrauch;
                surplus.IsOn = true;
                surplus.IsDynamisch = true;
                surplus.MinimaleLeistung = 0.5;
                surplus.MaximaleLeistung = 2;

                new SimulationFrameworkController();
                var plant = new QuareTix.PV.Plantbuilder.SimulationFactory().MakeSimulationFrameworkPlantBuilder(QuareTix.PV.Plantbuilder.SimulationType.OnGrid, model,
                    ProgramManagement.Paths.Visu3DAbschGradeDirPath, ProgramManagement.Paths.Visu3DAbschGradeDiffPath).BuildPlant();

                var consumer = plant.ComponentInterfaces.OfType<UeberschussVerbraucher>().Single();
                Assert.Equal(500, consumer.MinimalPower.Value);
                Assert.Equal(2000, consumer.RequiredPower.Value);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The Inselnetz splits the load between the clusters by their battery inverter
        /// connections' rated power: a cluster of three 6 kW inverters is rated 18 kW, as the
        /// cluster planner and ClusterModel.GetClusterleistung count it, beside a single-inverter
        /// cluster's 6 kW.
        /// </summary>
        [Fact]
        public void OffGridClusterConnectionIsRatedWithAllItsInverters()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OffGridPV);
                var clusters = model.ClusterConfigurationModel.Data.Clusters;
                clusters.Add(new ClusterModel("2"));
                foreach (var cluster in clusters)
                {
                    cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid = new ProductsBatteryInverterOffgrid { AC_RatedPower_25C = 6000, AC_RatedVoltage = 230 };
                    // The shipped battery's type is read by a hidden column name (README), so it is set here.
                    cluster.Data.BatteryOffGridModel.Data.Battery.BatteryType = BatteryType.LeadAcidEnclosedGel;
                }
                clusters[0].Data.AnzahlWR.Value = 3;
                clusters[1].Data.AnzahlWR.Value = 1;

                new SimulationFrameworkController();
                var plant = new QuareTix.PV.Plantbuilder.SimulationFactory().MakeSimulationFrameworkPlantBuilder(QuareTix.PV.Plantbuilder.SimulationType.OffGrid, model,
                    ProgramManagement.Paths.Visu3DAbschGradeDirPath, ProgramManagement.Paths.Visu3DAbschGradeDiffPath).BuildPlant();

                var connections = plant.ComponentInterfaces.OfType<Inselnetz>().Single().PartInterfaces.OfType<AnschlussBatterieWechselrichter>();
                Assert.Equal(new double[] { 18000, 6000 }, connections.Select(connection => connection.Pnenn.Value));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// An e-mobility project with an AC battery: at night, with a house load above the battery's
        /// maximum discharge power, the battery discharges at its maximum, which takes the battery's
        /// energy from its capacity and voltage (033 BatterySystem), as in the battery-only plant.
        /// </summary>
        [Fact]
        public void AcBatteryBesideACarDischargesAtItsMaximumUnderAHighLoad()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithEMobilityAndBatteries);
                var car = model.ElectricVehiclesModel.ListOfCars[0].Data;
                for (int hour = 0; hour < car.Availability.Length; hour++)
                    car.Availability[hour] = hour % 24 < 7 || hour % 24 >= 18;
                var battery = model.BatterySystemModel.ListOfBatterySystems[0];
                battery.BatterySystem = new ProductsBatterySystemOngrid
                {
                    NominalPower = 2000, MaxCharge = 2000, MaxDischarge = 2000, Coupling = BatSysCouplingType.Ac, E0 = 0.9, E5 = 0.9, E10 = 0.9, E20 = 0.9, E30 = 0.9, E50 = 0.9, E75 = 0.9, E100 = 0.9, SocMin = 0.2, SocBoostEnd = 0.9, SocEqualEnd = 0.95, NumberOfBatteriesPerString = 12, NumberOfBatteryStrings = 1,
                    Battery = new ProductsBattery { BatteryType = BatteryType.LithiumIonsLithiumIronPhosphate, RatedVoltage = 2, NumberOfCellsSerie = 1, CapacityAt10 = 100 },
                };
                var load = new ConsumptionListModel(true);
                for (int hour = 0; hour < load.Data.Count; hour++) load.Data[hour] = 3000;
                var group = model.ConsumptionModel.Data.ConsumptionGroups[0];
                group.Data.ImportedLastprofil.Add(new Profile { Name = "House", Values = load });
                group.HasChanged = true;

                double discharged = Metered(model, "MaxDischargeBesideCar", plant => plant.ComponentInterfaces.OfType<Batterie>().Single(b => b.Name == SimDict.Batterie + "0").PBatOut.FullName, 6);

                Assert.True(discharged < -1000);
            }
            finally
            {
                ProjectController.PMC = null;
            }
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

        /// <summary>
        /// A module with a substring optimizer (the plant builder hands the engine's module its
        /// mode as "SubstringBuck") has no diode losses in the engine's PV generator (033
        /// PVModul.HasSubstringPowerOptimizer searched the lower-cased mode for a mixed-case text),
        /// while the plant builder keeps the project's diode loss of 0.5 % for a buck mode.
        /// </summary>
        [Fact]
        public void SubstringOptimizerModuleHasNoDiodeLosses()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var area = model.PvGeneratorModel.Data.ModuleAreaList[0].Data;
                System.Func<BravoMex.PV.Calculation.Services.Plant, string> diodeLosses = plant => plant.ComponentInterfaces.OfType<PVGenerator>().Single().PartInterfaces.OfType<PVFeld>().First().EverlustDioden.FullName;
                Assert.True(Metered(model, "PlainModuleDiodeLosses", diodeLosses, 14) > 0); // a module without optimizer has them
                var module = area.PvModuleModel.Data.Clone();
                module.PowerOptimizer = new BravoMex.PV.Main.ProjectManagement.Services.GetDbEntriesService().GetDbEntry<ProductsPowerOptimizer>(System.Guid.Parse("bbbe7286-520d-4760-a53d-30fb101d2af5"), 1).Clone();
                module.PowerOptimizer.PowerOptimizerMode = PowerOptimizerMode.SubstringBuck;
                area.PvModuleModel.Data = module;

                Assert.Equal(0, Metered(model, "SubstringOptimizerDiodeLosses", diodeLosses, 14));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A lead-acid battery's construction reaches the engine's lead battery as the builder's
        /// id (012 DefaultGuids), which 033 BatterieBauart tells apart: a gel battery discharging
        /// at night from 80 % gives its own (higher) voltage, not a vented battery's.
        /// </summary>
        [Fact]
        public void GelBatteryDischargesAtAnotherVoltageThanAVentedOne()
        {
            double Voltage(BatteryType type)
            {
                try
                {
                    var model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithBatteries);
                    model.BatterySystemModel.ListOfBatterySystems[0].BatterySystem = new ProductsBatterySystemOngrid
                    {
                        NominalPower = 2000, MaxCharge = 2000, MaxDischarge = 2000, Coupling = BatSysCouplingType.Ac, E0 = 0.9, E5 = 0.9, E10 = 0.9, E20 = 0.9, E30 = 0.9, E50 = 0.9, E75 = 0.9, E100 = 0.9, SocMin = 0.2, SocBoostEnd = 0.9, SocEqualEnd = 0.95, NumberOfBatteriesPerString = 24, NumberOfBatteryStrings = 1,
                        Battery = new ProductsBattery { BatteryType = type, RatedVoltage = 2, NumberOfCellsSerie = 1, CapacityAt0167 = 1100, CapacityAt05 = 1400, CapacityAt1 = 1600, CapacityAt5 = 1840, CapacityAt10 = 2000, CapacityAt100 = 2300, LifeCycles20 = 3000, LifeCycles40 = 1500, LifeCycles60 = 1000, LifeCycles80 = 700 },
                    };
                    var load = new ConsumptionListModel(true);
                    for (int hour = 0; hour < load.Data.Count; hour++) load.Data[hour] = 300;
                    var group = model.ConsumptionModel.Data.ConsumptionGroups[0];
                    group.Data.ImportedLastprofil.Add(new Profile { Name = "House", Values = load });
                    group.HasChanged = true;
                    return Metered(model, "LeadVoltage" + type, plant => plant.ComponentInterfaces.OfType<Batterie>().Single().OutU.FullName, 4);
                }
                finally
                {
                    ProjectController.PMC = null;
                }
            }

            Assert.True(Voltage(BatteryType.LeadAcidEnclosedGel) > Voltage(BatteryType.LeadAcidVentedType) + 1);
        }

        // the project's plant as the simulation builds it, run for some hours with a meter on one output
        private static double Metered(BravoMex.PV.Models.ProjectModel model, string meter, System.Func<BravoMex.PV.Calculation.Services.Plant, string> output, int hours)
        {
            new SimulationFrameworkController();
            var plant = new QuareTix.PV.Plantbuilder.SimulationFactory().MakeSimulationFrameworkPlantBuilder(QuareTix.PV.Plantbuilder.SimulationType.OnGrid, model,
                ProgramManagement.Paths.Visu3DAbschGradeDirPath, ProgramManagement.Paths.Visu3DAbschGradeDiffPath).BuildPlant();
            var energy = new EnergyMeter(meter, null);
            plant.ComponentInterfaces.Add(energy);
            var port = output(plant);
            ((BravoMex.PV.Calculation.Services.Connection)plant.ConnectionInterfaces.Single(c => c.Components.Zip(c.Ports, (component, name) => component + "." + name).Contains(port))).AddPort(energy.In);
            var manager = new SimulationManager(ProgramManagement.Paths.SimResultsHourlyPath);
            manager.LoadSystem(plant, new SimulationInfos(3600, 3600, 0, hours * 3600, false));
            manager.StartSimulation();
            return EnergyMeter.Totals[meter];
        }
    }
}
