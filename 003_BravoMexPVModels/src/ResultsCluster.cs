/*
 * Holds battery-cluster results: SOC and cycle load in percent, preservation mode and lifetime as
 * dimensionless values, and DCACLosses as energy.
 */
using BravoMex.Common.UnitConversion;

namespace BravoMex.PV.Models
{
    public class ResultsCluster
    {
        public SimulationResult SOC = new SimulationResult(Quantity.Prozent);
        public SimulationResult BatteryPreservationMode = new SimulationResult(Quantity.Dimensionlos);

        public SimulationResult BatteryCycleLoad = new SimulationResult(Quantity.Prozent);
        public SimulationResult BatteryLifeTime = new SimulationResult(Quantity.Dimensionlos);

        public SimulationResult DCACLosses = new SimulationResult(Quantity.Energie);
    }
}
