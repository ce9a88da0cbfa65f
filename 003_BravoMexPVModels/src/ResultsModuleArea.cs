/*
 * Holds AC energy, specific annual yield and PR of a module area; here the yield is area-related
 * energy.
 */
using BravoMex.Common.UnitConversion;

namespace BravoMex.PV.Models
{
    public class ResultsModuleArea
    {
        public SimulationResult PVEnergyAC = new SimulationResult(Quantity.Energie);
        public SimulationResult SpecificAnnualEnergyYield = new SimulationResult(Quantity.FlaechenbezogeneEnergie);
        public SimulationResult PR = new SimulationResult(Quantity.Prozent);
    }
}
