/*
 * Holds module-level results: module temperature and irradiation on the tilted plane, both in
 * total and without shading and reflection, plus diffuse, direct, isotropic and anisotropic
 * values. Every irradiation field uses area-related energy, and all fields are created with the
 * object.
 */
using BravoMex.Common.UnitConversion;

namespace BravoMex.PV.Models
{
    public class ResultsPVModule
    {
        public SimulationResult ModuleTemperature = new SimulationResult(Quantity.Temperatur);

        public SimulationResult IrradiationOnTiltedPlane = new SimulationResult(Quantity.FlaechenbezogeneEnergie);
        public SimulationResult IrradiationOnTiltedPlaneWithoutShadingAndReflection = new SimulationResult(Quantity.FlaechenbezogeneEnergie);
        public SimulationResult DiffuseIrradiationOnTiltedPlane = new SimulationResult(Quantity.FlaechenbezogeneEnergie);
        public SimulationResult DirectIrradiationOnTiltedPlane = new SimulationResult(Quantity.FlaechenbezogeneEnergie);
        public SimulationResult IsotropicIrradiationOnTiltedPlane = new SimulationResult(Quantity.FlaechenbezogeneEnergie);
        public SimulationResult AnisotropicIrradiationOnTiltedPlane = new SimulationResult(Quantity.FlaechenbezogeneEnergie);
    } 
}
