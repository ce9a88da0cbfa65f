/*
 * Holds the inverter part of the energy balance, EB_WR0 to EB_WR6, each a SimulationResult in
 * energy units created with the object. It repeats the configuration balance's DcKopplung fields
 * as 1a and 1b, declared before EB_WR1, while 5a is declared after EB_WR5.
 */
using BravoMex.Common.UnitConversion;

namespace BravoMex.PV.Models
{
    public class ResultsEnergyBalanceInverter
    {
        public SimulationResult EB_WR0_EingangsEnergie = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_WR1a_DcKopplungPvInBatt = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_WR1b_DcKopplungBattZuLast = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_WR1_AbweichungUzuUnenn = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_WR2_DCAC = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_WR3_Eigenverbrauch = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_WR4_VerkabelungAC = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_WR5_PVEnergieAC = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_WR5a_EigenverbrauchAusDemNetzGedeckt = new SimulationResult(Quantity.Energie);
        public SimulationResult EB_WR6_EingespeisteEnergie = new SimulationResult(Quantity.Energie);
    }
}
