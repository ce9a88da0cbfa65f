using System.Linq;
using System.Xml;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using Xunit;

namespace BravoMex.PV.Tests.Calculation
{
    /// <summary>
    /// The battery calculators of the calculation services (002).
    /// </summary>
    [Collection("Engine plants")]
    public class BatteryCalculatorTests
    {
        [Fact]
        public void UsableEnergy_IsTheC10EnergyInTheSocWindow()
        {
            var system = new ProductsBatterySystemOngrid
            {
                Battery = new ProductsBattery { RatedVoltage = 2, NumberOfCellsSerie = 1, CapacityAt10 = 200 },
                NumberOfBatteriesPerString = 24,
                NumberOfBatteryStrings = 2,
                SocMin = 0.3,
                SocBoostEnd = 0.9,
            };

            // 400 Ah at 48 V is 19.2 kWh, of which 60 % lie between SOC 0.3 and 0.9.
            Assert.Equal(11.5, new BatterySystemCalculator().CalculateBatteryEnergyInKwh(system));
        }

        [Fact]
        public void LifeCycles_AreDerivedFromTheOneGivenDepthOfDischarge()
        {
            // A lithium battery (not closed lead acid): the 40 % value is the reference.
            var battery = new ProductsBattery { BatteryType = BravoMex.PV.Models.Enums.BatteryType.LithiumIonsLithiumIronPhosphate, LifeCycles40 = 5000 };

            var cycles = new BatteryLifeCyclesCalculator().Calculate(battery).LifeCycles;

            Assert.Equal(5000, cycles[1].Item2);
            Assert.True(cycles[0].Item2 > 5000 && cycles[2].Item2 < 5000 && cycles[3].Item2 < cycles[2].Item2);
        }

        [Fact]
        public void LifeCycles_OfAClosedLeadBatteryScaleFromTheSixtyPercentValue()
        {
            // A closed lead-acid battery with only the 60 % value given: 40 % allows about 1.7 times as many cycles.
            var model = new PVBatterieCalculationModel
            {
                Type = BravoMex.Infrastructure.Shared.DefaultGuids.LeadAcidBattery,
                Construction = BravoMex.Infrastructure.Shared.DefaultGuids.Geschlossen,
                LifeCycles = new BatteryLifeCyclesCalculator().PrepareLifeCyclesForCalculation(-1, -1, 1000, -1, null, true, false),
            };

            var cycles = new BatteryLifeCyclesCalculator().Calculate(model).LifeCycles;

            Assert.Equal(1000, cycles[2].Item2);
            Assert.Equal(1723, cycles[1].Item2);
        }

        [Fact]
        public void BatterySavingTier_WindowTakesTheStepAtItsStartButNotTheStepAtItsEnd()
        {
            // A SOC of 0.1, below the tier's 0.3, built as the off-grid cluster builds its tiers: a window
            // from 08:00 to 18:00 holds in the step starting at 08:00; one from 20:00 to 06:00 (it crosses
            // midnight, so the cluster hands over the times and thresholds swapped) no longer holds at 06:00.
            var info = new SimulationInfo();
            void At(int hour)
            {
                info.SetTimeControler(new TimeController(hour * 3600, 86400, 3600, 3600, 3600));
                info.timeInfos.Initialise();
            }

            At(8);
            Assert.True(new SOC_Steuerung(8 * 3600, 18 * 3600, 0.35, 0.3, 0.05, 0, info).Check(0.1));
            At(6);
            Assert.False(new SOC_Steuerung(6 * 3600, 20 * 3600, 0.05, 0, 0.35, 0.3, info).Check(0.1));
        }

        [Fact]
        public void LeadBattery_AfterItsReplacementHasTheCapacityOfANewBattery()
        {
            // A lead battery rated for a few cycles, discharged and charged at 40 W in turns of 12 h
            // for 100 days, wears out several times and is replaced each time: its capacity stays
            // between 80 % and 100 % of the rated 100 Ah, as its state of health does.
            string power = string.Join(";", Enumerable.Range(0, 100 * 24).Select(h => h / 12 % 2 == 0 ? "-40" : "40"));
            string xml = "<Simulation><SimulationInformation><StartTime>0</StartTime><StopTime>8640000</StopTime><LogInterval>3600</LogInterval><MinStepSize>60</MinStepSize><MaxStepSize>3600</MaxStepSize>" +
                         "<LoggingInfo><logThis logAllFields=\"false\" logAllTimes=\"false\" logToDisc=\"false\"/></LoggingInfo></SimulationInformation><ComponentNode>" +
                         $"<Component name=\"LeadPower\" class=\"AdaptiveParameterArray\" namespace=\"BravoMex.Simulation.Core\"><Parameter name=\"ArrayParameters\">{power}</Parameter></Component>" +
                         "<Component name=\"Lead\" class=\"BleiBatterie\" namespace=\"BravoMex.Simulation.Core\"><Parameter name=\"Ah\">100</Parameter><Parameter name=\"DOD_max\">0.8</Parameter>" +
                         "<Parameter name=\"Ri\">0.001</Parameter><Parameter name=\"Self_discharge\">0.03</Parameter><Parameter name=\"cellcount_in_series\">24</Parameter><Parameter name=\"cellcount_in_parallel\">1</Parameter>" +
                         "<Parameter name=\"cycles_DOD\">0.2;0.4;0.6;0.8</Parameter><Parameter name=\"cycles_number\">4;3;2;1</Parameter>" +
                         "<Parameter name=\"BleiBatterie_C\">55;70;80;92;100;115</Parameter><Parameter name=\"BleiBatterie_t\">0.1666666667;0.5;1;5;10;100</Parameter></Component>" +
                         "<Component name=\"LeadSoc\" class=\"EnergyMeter\" namespace=\"BravoMex.PV.Tests\"/><Component name=\"LeadCapacity\" class=\"MinimumMeter\" namespace=\"BravoMex.PV.Tests.Calculation\"/>" +
                         "<Connection><Port componentRef=\"LeadPower\" name=\"OutValue\"/><Port componentRef=\"Lead\" name=\"in_batteriepower\"/></Connection>" +
                         "<Connection initialValue=\"0.9\"><Port componentRef=\"Lead\" name=\"SOCOut\"/><Port componentRef=\"LeadSoc\" name=\"In\"/></Connection>" +
                         "<Connection><Port componentRef=\"Lead\" name=\"out_cBat\"/><Port componentRef=\"LeadCapacity\" name=\"In\"/></Connection></ComponentNode></Simulation>";
            var document = new XmlDocument();
            document.LoadXml(xml);
            var manager = new SimulationFrameworkManager();
            manager.LoadSystem(document);
            manager.StartSimulation(true);

            Assert.InRange(MinimumMeter.Minimum["LeadCapacity"], 80, 100);
        }
    }

    /// <summary>Keeps the smallest value its input takes; the engine creates it by name from this assembly.</summary>
    public class MinimumMeter : Component
    {
        public static readonly System.Collections.Concurrent.ConcurrentDictionary<string, double> Minimum = new System.Collections.Concurrent.ConcurrentDictionary<string, double>();
        public Port<double> In;

        public MinimumMeter(string name, SimulationInfo info) : base(name, info)
        {
            In = new Port<double>(this, "In", info, Contexts.Unspecific, PortClassification.Input);
            Minimum[name] = double.PositiveInfinity;
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            if (!In.NewValueAvailable) return SimulationStatus.Waiting;
            Minimum[Name] = System.Math.Min(Minimum[Name], In.NewValue);
            return SimulationStatus.Success;
        }
    }
}
