/*
 * Groups the battery outputs of a simulation as public SimulationResult fields, each tagged with a
 * Quantity when it is created. The grouping comments split them into battery properties, charging
 * and discharging, losses and other values.
 */
using BravoMex.Common.UnitConversion;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Fields are public and writable, so callers may replace any result after construction.
    /// </summary>
    public class ResultsBattery
    {
        // Batterieeigenschaften
        public SimulationResult Soc10;
        public SimulationResult SocEnd;
        public SimulationResult CycleLoad;

        // Ladung und Entladung
        public SimulationResult BatteryTotalCharge;
        public SimulationResult BatteryPVCharge;
        public SimulationResult BatteryGridCharge;
        public SimulationResult BatteryBatteryCharge;
        public SimulationResult BatteryDischarge;
        public SimulationResult BatteryDischargeToGrid;

        // Verluste
        public SimulationResult BatteryLosses; 
        public SimulationResult BatteryLossesAh;
        public SimulationResult BatteryChargeAtBeginning;

        // Sonstiges
        public SimulationResult LifeTime;

        /// <summary>
        /// Assigns every field, so a new instance holds no null results: Soc10, SocEnd and
        /// CycleLoad use Prozent, LifeTime uses Dimensionlos, and all other fields use Energie.
        /// </summary>
        public ResultsBattery()
        {
            // Batterieeigenschaften
            Soc10 = new SimulationResult(Quantity.Prozent);
            SocEnd = new SimulationResult(Quantity.Prozent);
            CycleLoad = new SimulationResult(Quantity.Prozent);

            // Ladung und Entladung
            BatteryPVCharge = new SimulationResult(Quantity.Energie);
            BatteryGridCharge = new SimulationResult(Quantity.Energie);
            BatteryBatteryCharge = new SimulationResult(Quantity.Energie);
            BatteryTotalCharge = new SimulationResult(Quantity.Energie);

            BatteryDischarge = new SimulationResult(Quantity.Energie);
            BatteryDischargeToGrid = new SimulationResult(Quantity.Energie);

            // Verluste
            BatteryLosses = new SimulationResult(Quantity.Energie);
            BatteryLossesAh = new SimulationResult(Quantity.Energie);
            BatteryChargeAtBeginning = new SimulationResult(Quantity.Energie);

            // Sonstiges
            LifeTime = new SimulationResult(Quantity.Dimensionlos);
        }
    }
}
