using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using Xunit;

namespace BravoMex.PV.Tests.Calculation
{
    /// <summary>
    /// The battery calculators of the calculation services (002).
    /// </summary>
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
    }
}
