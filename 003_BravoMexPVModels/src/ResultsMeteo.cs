/*
 * Holds weather and geometry results: horizontal global and diffuse irradiation in area-related
 * energy, ambient temperature, and module and sun angles.
 */
using BravoMex.Common.UnitConversion;

namespace BravoMex.PV.Models
{
    public class ResultsMeteo
    {
        public SimulationResult IrradiationGlobalHorizontal = new SimulationResult(Quantity.FlaechenbezogeneEnergie);
        public SimulationResult IrradiationDiffuseHorizontal = new SimulationResult(Quantity.FlaechenbezogeneEnergie);
        public SimulationResult AmbientTemperature = new SimulationResult(Quantity.Temperatur);
        public SimulationResult ModuleInclination = new SimulationResult(Quantity.Winkel);
        public SimulationResult ModuleOrientation = new SimulationResult(Quantity.Winkel);
        /// <summary>
        /// Only this field and the two sun fields carry Deg in their names, yet all five angle
        /// fields use the same Quantity.Winkel.
        /// </summary>
        public SimulationResult ModuleRotationAngleDeg = new SimulationResult(Quantity.Winkel);
        public SimulationResult SunAzimuthDeg = new SimulationResult(Quantity.Winkel);
        public SimulationResult SunElevationDeg = new SimulationResult(Quantity.Winkel);
    }
}
