/*
 * Groups the thermal simulation results: heating, warm-water, boiler, heating-rod, heat-pump and
 * storage figures plus a solar coverage ratio. The constructor gives every field its own
 * SimulationResult, and the Quantity passed in fixes what kind of value each one carries. A new
 * field therefore needs both a declaration and a matching line here.
 */
namespace BravoMex.PV.Models {
    using BravoMex.Common.UnitConversion;

    public class ResultsThermal {
        public SimulationResult HeatingEnergyDemand;

        public SimulationResult WarmWaterEnergyDemand;

        public SimulationResult BoilerEnergyDemand;

        public SimulationResult BoilerEnergyDelivery;

        public SimulationResult BoilerFuelConsumption;

        public SimulationResult EnergyUsedInHeatingRod;

        public SimulationResult HeatpumpThermalEnergyDelivery;

        public SimulationResult HeatpumpElectricalEnergyConsumption;

        public SimulationResult HeatpumpElectricalSolarEnergyConsumption;

        public SimulationResult HeatpumpCop;

        public SimulationResult StorageLosses;

        public SimulationResult SolarCoverageRatio;

        public ResultsThermal() {
            this.HeatingEnergyDemand = new SimulationResult(Quantity.Energie);
            this.WarmWaterEnergyDemand = new SimulationResult(Quantity.Energie);
            this.BoilerEnergyDemand = new SimulationResult(Quantity.Energie);
            this.BoilerEnergyDelivery = new SimulationResult(Quantity.Energie);
            // Fuel consumption is the only entry created with Quantity.Volumen; HeatpumpCop uses
            // Dimensionlos, SolarCoverageRatio uses Prozent, and the other nine use Energie.
            this.BoilerFuelConsumption = new SimulationResult(Quantity.Volumen);
            this.EnergyUsedInHeatingRod = new SimulationResult(Quantity.Energie);
            this.HeatpumpThermalEnergyDelivery = new SimulationResult(Quantity.Energie);
            this.HeatpumpElectricalEnergyConsumption = new SimulationResult(Quantity.Energie);
            this.HeatpumpElectricalSolarEnergyConsumption = new SimulationResult(Quantity.Energie);
            this.HeatpumpCop = new SimulationResult(Quantity.Dimensionlos);
            this.StorageLosses = new SimulationResult(Quantity.Energie);
            this.SolarCoverageRatio = new SimulationResult(Quantity.Prozent);

        }
    }
}
