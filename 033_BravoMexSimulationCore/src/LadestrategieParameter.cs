/*
 * Holds the limits, durations and power caps of the battery charge modes, together with the Sv_
 * fields that Ladestrategien reads and overwrites as state carried between simulation steps.
 */
namespace BravoMex.Simulation.Core
{
    public class LadestrategieParameter
    {
        /// <summary>
        /// Cycle lengths in days: a Full or Equal charge falls due once the days since Sv_FullEnde
        /// or Sv_EqualizingEnde exceed them.
        /// </summary>
        public double ZyklusFull;
        public double ZyklusEqual;

        public double TLadeBoost;
        public double TLadeFull;
        public double TLadeEqual;
        public double SOCMin;
        public double SOCFloatStart;
        public double SOCBoostStart;
        public double SOCBoostEnd;
        public double SOCFullEnd;
        public double SOCEqualEnd;
        public double PChargeMax;
        public double PDischargeMax;
        public double NumberOfBatteriesInSeries;
        public double NumberOfBatteriesParallel;

        public double Sv_SocBeiSpannungsLadeEnde;
        public double Sv_SummeLadeZeit;
        public double Sv_FullEnde;
        public double Sv_EqualizingEnde;
        public double Sv_KumulierteEntladungbeiFloat;
        public bool Sv_EntladungNachU0UnterbrechungMehrAls1Prozent;
    }
}
