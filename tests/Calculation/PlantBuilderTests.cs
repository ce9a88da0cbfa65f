using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Plantbuilder;
using BravoMex.PV.ProjectModel;
using BravoMex.Simulation.Core;
using QuareTix.PV.Plantbuilder;
using Xunit;

namespace BravoMex.PV.Tests
{
    /// <summary>
    /// Plants made by the plant builder (027), loaded through the SimulationManager (002) into the
    /// engine (033) and simulated, with one output metered.
    /// </summary>
    [Collection("Engine plants")]
    public class PlantBuilderTests
    {
        private static double IdealEnergy(string meter, int step, params double[] irradiance)
        {
            var module = new ProductsPVModule
            {
                CellCount = 60, DiodeCount = 3, MPP_Voltage = 31.5, MPP_Current = 9.0, OpenCircuitVoltage = 38.5, ShortCircuitCurrent = 9.5,
                SpecifiedOutputPower = 283.5, StandardPartLoadOperation = true, G2 = 200, Umpp2 = 30, Impp2 = 1.8, Uoc2 = 36.5, Isc2 = 1.9,
                VoltageCoefficient = -120, CurrentCoefficient = 5, OutputpowerCoefficient = -0.4, Width = 1, Height = 1.6, Weight = 18,
            };
            var builder = new PVModuleIVCurvesFixedTemperaturePlantBuilder
            {
                Einstrahlung = irradiance, Temperatur = 25, SimulateWithoutShadow = true,
                PVRefModulData = new PVRefModulDto { PvModuleModel = new PvModuleModel { Data = module }, ModelflaechenNr = "1", ModulflaechenId = "M1", ForKennlinie = true },
            };
            var plant = builder.BuildPlant();
            var energy = new EnergyMeter(meter, null);
            plant.ComponentInterfaces.Add(energy);
            plant.AddConnection(plant.ComponentInterfaces.OfType<PVGenerator>().Single().EIdeal, energy.In);

            var manager = new SimulationManager(Path.Combine(Path.GetTempPath(), "BravoMex.PV.Tests.Plant"));
            manager.LoadSystem(plant, new SimulationInfos(step, 0, step, 0, irradiance.Length * step, false));
            manager.StartSimulation();
            return EnergyMeter.Totals[meter];
        }

        private static double Run(BravoMex.PV.Calculation.Services.Plant plant, Port port, string meter, int hours)
        {
            var energy = new EnergyMeter(meter, null);
            plant.ComponentInterfaces.Add(energy);
            plant.AddConnection(port, energy.In);
            var manager = new SimulationManager(Path.Combine(Path.GetTempPath(), "BravoMex.PV.Tests.Plant"));
            manager.LoadSystem(plant, new SimulationInfos(3600, 3600, 0, hours * 3600, false));
            manager.StartSimulation();
            return EnergyMeter.Totals[meter];
        }

        private static double HeatDemand(string meter, double ambientKelvin, int hours = 48, ThermalModel thermal = null)
        {
            var meteo = new MeteoModel();
            meteo.Data.DiffuseModel = DiffuseModelType.ErbsKleinDuffie;
            var climate = meteo.Data.ClimateLocationModel.Data;
            climate.LatitudeInDegrees = 50;
            climate.LongitudeInDegrees = 10;
            climate.TimeZone = 1;
            climate.ValuesTemperature = Enumerable.Repeat(ambientKelvin, 8760).ToList();
            climate.ValuesRadiation = Enumerable.Range(0, 8760).Select(h => h % 24 >= 8 && h % 24 < 16 ? 300.0 : 0).ToList();
            var plant = new HeatProfileFromEnergyPlantBuilder(thermal ?? new ThermalModel(), meteo).BuildPlant();
            return Run(plant, plant.ComponentInterfaces.OfType<ProfileGenerator>().Single().OutEHeat, meter, hours);
        }

        [Fact]
        public void HeatProfilePlantAsksForHeatOnlyBelowTheHeatingThreshold()
        {
            // The default thermal model heats below 12 °C: in January at -5 °C it does, at 20 °C not.
            Assert.True(HeatDemand("HeatCold", 268.15) > 0);
            Assert.Equal(0, HeatDemand("HeatWarm", 293.15));
        }

        [Fact]
        public void HeatingIsOffFromTheFirstDayOfItsInactiveSeason()
        {
            // The thermal page stores the season without heating as the days of the year of its "from"
            // and "to" dates (1 = 1 January); inactive on 2 and 3 January, three cold days heat as the first.
            var thermal = new ThermalModel();
            thermal.Data.HeatingInactiveStart = 2;
            thermal.Data.HeatingInactiveEnd = 3;
            double firstDay = HeatDemand("HeatFirstDay", 268.15, 24, thermal);

            Assert.True(firstDay > 0);
            Assert.Equal(firstDay, HeatDemand("HeatThreeDays", 268.15, 72, thermal), 0);
        }

        [Fact]
        public void ModulePlantGivesTheModulesPowerAtStcAndAtItsPartLoadPoint()
        {
            // At the datasheet's part-load irradiance the power is near its part-load point (30 V x 1.8 A).
            Assert.Equal(54, IdealEnergy("PartLoad", 1, 200), 0);
            // An hourly step at STC gives the MPP power for 3600 s.
            Assert.Equal(283.5, IdealEnergy("StcHour", 3600, 1000) / 3600, 1);
        }

        private class OffGridBuilder : PVOffGridPlantBuilder
        {
            public OffGridBuilder() : base(null, null) { Plant = new BravoMex.PV.Calculation.Services.Plant(); }
            public OnOffController SocControl(SocSwitchModel model) => MakeSocControl("0", model);
        }

        [Fact]
        public void SocControlStartsTheYearWithTheWindowsThresholdsWhenTheWindowStartsAtMidnight()
        {
            // From 00:00 to 06:00 the generator starts at 20 % and stops at 60 %, otherwise at 40 % and 80 %.
            var model = new SocSwitchModel();
            model.Data.Time1.Value = "00:00";
            model.Data.Time2.Value = "06:00";
            model.Data.SOC1.Value = 60; model.Data.SOC2.Value = 20; model.Data.SOC3.Value = 80; model.Data.SOC4.Value = 40;
            var control = new OffGridBuilder().SocControl(model);

            Assert.Equal(new double[] { 0, 21600 }, control.ZeitReihe.Value.Take(2));
            Assert.Equal(new[] { 0.2, 0.4 }, control.UntereSchwelle.Value.Take(2));
            Assert.Equal(new[] { 0.6, 0.8 }, control.ObereSchwelle.Value.Take(2));
        }

        /// <summary>
        /// The plant builder takes the smallest diffuse shading of a module area's modules in the
        /// 3D shading file off every one of them and shades the area's irradiance by it: an area
        /// with none of its modules in the file (none listed, or only modules past the file's
        /// end) is not shaded, rather than shaded by an endless percentage.
        /// </summary>
        [Fact]
        public void ModuleAreaWithoutModulesInTheShadingFileIsNotDiffuselyShaded()
        {
            var smallestShading = typeof(MainPlantBuilder).GetMethod("SimulateDiffuseShadowsOnlyModuleMode", BindingFlags.Static | BindingFlags.NonPublic);
            var diffuse = new List<double> { 0.2, 0.5 };

            Assert.Equal(0.0, smallestShading.Invoke(null, new object[] { diffuse, new List<int>() }));
            Assert.Equal(0.0, smallestShading.Invoke(null, new object[] { diffuse, new List<int> { 2 } }));
            Assert.Equal(new[] { 0.2, 0.5 }, diffuse);
            Assert.Equal(0.2, smallestShading.Invoke(null, new object[] { diffuse, new List<int> { 0, 1 } }));
            Assert.Equal(new[] { 0.0, 0.3 }, diffuse);
        }

        /// <summary>
        /// The 3D shading file holds one block of records per time step, one record per module:
        /// each module's series starts with its own record of the first block, and a first block
        /// ended early by 254 starts the modules past its end with its last record.
        /// </summary>
        [Fact]
        public void ShadingFileStartsEachModulesSeriesWithItsOwnRecord()
        {
            string Write(params byte[][] blocks)
            {
                var path = Path.Combine(Path.GetTempPath(), "BravoMex.PV.Tests.Shading." + System.Guid.NewGuid().ToString("N") + ".bin");
                using (var writer = new BinaryWriter(File.Create(path)))
                {
                    writer.Write(2); // modules
                    writer.Write(60); // minutes per step
                    writer.Write(blocks.Length);
                    foreach (var block in blocks)
                    {
                        writer.Write(block);
                    }
                }
                return path;
            }
            var full = Write(new byte[] { 0, 10, 20, 0, 30, 40 }, new byte[] { 0, 10, 20, 0, 30, 40 });
            var ended = Write(new byte[] { 0, 254, 0, 0, 0, 0 }, new byte[] { 0, 10, 20, 0, 30, 40 });
            try
            {
                MainPlantBuilder.ResetShadowDictionaries();
                Assert.Equal(new[] { new ShadingRate(0, 30, 40) }, MainPlantBuilder.GetDirectShadowValuesFrom3DBinary(full)[1]);
                Assert.Equal(new[] { new ShadingRate(0, 100, 0), new ShadingRate(3600, 30, 40) }, MainPlantBuilder.GetDirectShadowValuesFrom3DBinary(ended)[1]);
            }
            finally
            {
                File.Delete(full);
                File.Delete(ended);
            }
        }
    }
}
