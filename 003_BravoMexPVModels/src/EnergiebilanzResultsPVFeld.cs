/*
 * Groups the irradiance steps of a PV field's energy balance, EB_Meteo0 to EB_Meteo5, each a
 * SimulationResult in area-related energy (Quantity.FlaechenbezogeneEnergie). Every field is
 * created with the object, so a new instance has no null entries.
 */
using BravoMex.Common.UnitConversion;

namespace BravoMex.PV.Models
{
    public class EnergiebilanzResultsPVFeld
    {
        public SimulationResult EB_Meteo0_GlobalstrahlungHorizontal = new SimulationResult(Quantity.FlaechenbezogeneEnergie);
        public SimulationResult EB_Meteo1_AbweichungVomStandardspektrum = new SimulationResult(Quantity.FlaechenbezogeneEnergie);
        /// <summary>
        /// EB_Meteo2_a and EB_Meteo2 share the number 2, and 4a is declared after 4, so the number
        /// alone doesn't fix a step's place.
        /// </summary>
        public SimulationResult EB_Meteo2_a_Bodenreflexion = new SimulationResult(Quantity.FlaechenbezogeneEnergie);
        public SimulationResult EB_Meteo2_Aufständerung = new SimulationResult(Quantity.FlaechenbezogeneEnergie);
        public SimulationResult EB_Meteo3_Verschattung = new SimulationResult(Quantity.FlaechenbezogeneEnergie);
        public SimulationResult EB_Meteo4_Reflexion = new SimulationResult(Quantity.FlaechenbezogeneEnergie);
        public SimulationResult EB_Meteo4a_BacksideIrradiance = new SimulationResult(Quantity.FlaechenbezogeneEnergie);
        public SimulationResult EB_Meteo5_GlobalstrahlungAufModul = new SimulationResult(Quantity.FlaechenbezogeneEnergie);
    } 
}
