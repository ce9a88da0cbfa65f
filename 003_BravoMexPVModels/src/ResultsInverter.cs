/*
 * Holds per-inverter results as SimulationResults plus DCPower, a plain double that is 0 until set
 * because it has no initializer.
 */
using BravoMex.Common.UnitConversion;

namespace BravoMex.PV.Models
{
    public class ResultsInverter
    {
        public double DCPower;
        public SimulationResult PR = new SimulationResult(Quantity.Prozent);
        public SimulationResult PVEnergyAC = new SimulationResult(Quantity.Energie);
        public SimulationResult SpecificAnnualEnergyYield = new SimulationResult(Quantity.Energie);
        public SimulationResult InverterStandbyLosses = new SimulationResult(Quantity.Energie);
        public SimulationResult OutputCurrentAC = new SimulationResult(Quantity.Strom);

        /// <summary>
        /// Both irradiation values are kept apart, by their names, for the PR calculation, beside
        /// PR itself.
        /// </summary>
        public SimulationResult IrradiationLossesDueToReflexionForPRCalculation = new SimulationResult(Quantity.Energie);
        public SimulationResult IrradiationOnTiltedPlaneForPRCalculation = new SimulationResult(Quantity.Energie);
    }
}
