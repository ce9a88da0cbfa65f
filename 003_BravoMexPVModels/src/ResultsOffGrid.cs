/*
 * Collects off-grid results: backup generator energy and fuel, cluster charge and discharge, PV
 * energy use, efficiency, losses and the flows between PV, battery, generator, load and inverter
 * standby. All fields are SimulationResults created with the object; fuel consumption alone uses
 * volume and SystemEfficiency alone uses percent.
 */
using BravoMex.Common.UnitConversion;

namespace BravoMex.PV.Models
{
    public class ResultsOffGrid
    {
        public SimulationResult BackupGeneratorEnergy = new SimulationResult(Quantity.Energie);
        public SimulationResult BackupGeneratorFuelConsumption = new SimulationResult(Quantity.Volumen);
        public SimulationResult ClusterEnergyDischarge = new SimulationResult(Quantity.Energie);
        public SimulationResult ClusterEnergyCharge = new SimulationResult(Quantity.Energie);

        public SimulationResult PVEnergyControlled = new SimulationResult(Quantity.Energie);
        public SimulationResult PVEnergyUsedDirectly = new SimulationResult(Quantity.Energie);
        public SimulationResult SystemEfficiency = new SimulationResult(Quantity.Prozent);
        public SimulationResult SystemLosses = new SimulationResult(Quantity.Energie);

        public SimulationResult PVEnergyAC = new SimulationResult(Quantity.Energie);
        /// <summary>
        /// This yield is plain energy, as in ResultsInverter, whereas ResultsModuleArea stores it
        /// as area-related energy.
        /// </summary>
        public SimulationResult SpecificAnnualEnergyYield = new SimulationResult(Quantity.Energie);
        /// <summary>
        /// Spelled InverterStandByLosses here but InverterStandbyLosses in ResultsInverter, so code
        /// mapping between the two classes can't match them by name.
        /// </summary>
        public SimulationResult InverterStandByLosses = new SimulationResult(Quantity.Energie);

        public SimulationResult PVEnergyToLoad = new SimulationResult(Quantity.Energie);
        public SimulationResult PVEnergyToBattery = new SimulationResult(Quantity.Energie);
        public SimulationResult BackupGeneratorEnergyToBattery = new SimulationResult(Quantity.Energie);
        public SimulationResult BatteryEnergyToInverterStandby = new SimulationResult(Quantity.Energie);
        public SimulationResult BackupGeneratorEnergyToInverterStandby = new SimulationResult(Quantity.Energie);

        public SimulationResult ClusterDCACLosses = new SimulationResult(Quantity.Energie);
        public SimulationResult BatteriesAhLosses = new SimulationResult(Quantity.Energie);
    }
}
