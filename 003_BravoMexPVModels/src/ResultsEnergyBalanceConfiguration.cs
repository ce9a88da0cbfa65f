/*
 * Lists the energy-balance steps of one PV configuration, EB_PV0 to EB_PV17, each a
 * SimulationResult in Quantity.Energie, unlike the area-related units of the field's irradiance
 * balance. All fields are created with the object, so a new instance has no null entries. Suffixed
 * steps don't follow one rule of placement, so code that walks the balance should go by field, not
 * by number.
 */
using BravoMex.Common.UnitConversion;

namespace BravoMex.PV.Models
{
    public class ResultsEnergyBalanceConfiguration
    {
        public SimulationResult EB_PV0_PVGlobalstrahlung = new SimulationResult(Quantity.Energie);
        /// <summary>
        /// EB_PV1a is declared before EB_PV1, while EB_PV8a further down follows EB_PV8.
        /// </summary>
        public SimulationResult EB_PV1a_Bifaciality = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV1_Verschmutzung = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV2_STCKonversion = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV3_PVNennenergie = new SimulationResult(Quantity.Energie);
        /// <summary>
        /// Two fields carry the number 4, EB_PV4_3D_Modulabschattung and EB_PV4_Teillast, so the
        /// number alone doesn't name a step.
        /// </summary>
        public SimulationResult EB_PV4_3D_Modulabschattung = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV4_Teillast = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV5_Temperatur = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV6_DiodenVerluste = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV7_MismatchUser = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV8_MismatchVerschaltung = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV8a_PowerOptimizerVerluste = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV9_Stringverkabelung = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV10_VerkabelungDC = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV11_MöglichePVEnergie = new SimulationResult(Quantity.Energie);
        /// <summary>
        /// The 12a, 12b and 12c fields are declared before EB_PV12_AbregelungU; the first two
        /// repeat the DcKopplung names used in the inverter balance.
        /// </summary>
        public SimulationResult EB_PV12a_DcKopplungPvInBatt = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV12b_DcKopplungBattZuLast = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV12c_AbregelungPDcStart = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV12_AbregelungU = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV13_AbregelungI = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV14_AbregelungPDC = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV15_AbregelungPAC = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV16_MPPAnpassung = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_PV17_ErzeugtePVEnergie = new SimulationResult(Quantity.Energie);
    } 
}
