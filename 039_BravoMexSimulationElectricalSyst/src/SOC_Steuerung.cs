/*
 * Decides whether a charge request is active by applying on/off hysteresis to the SOC. One pair of
 * SOC thresholds applies inside a daily time window and another pair outside it. Check stores its
 * answer in Ladeanforderung, which starts false, so each call depends on the one before it.
 */
using BravoMex.Simulation;
using BravoMex.Simulation.Math;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.ElectricalSystems
{
    public class SOC_Steuerung
    {
        double[] Zeiten;
        double[] SOCs;
        SimulationInfo SimInfo;
        bool Ladeanforderung;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SOC_Steuerung(double Zeit1, double Zeit2, double obererSOCT12, double untererSOCT12, double obererSOCT21, double untererSOCT21, SimulationInfo SimInfo)
        {
            this.SimInfo = SimInfo;
            Zeiten = new double[2];
            Zeiten[0] = Zeit1;
            Zeiten[1] = Zeit2;
            SOCs = new double[4];
            SOCs[0] = obererSOCT12;
            SOCs[1] = untererSOCT12;
            SOCs[2] = obererSOCT21;
            SOCs[3] = untererSOCT21;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Check(double SOC)
        {
            bool ret = Ladeanforderung;
            // This gives seconds since midnight at minute resolution, ignoring seconds: 06:30
            // gives 23400, so Zeit1 and Zeit2 must be given in seconds.
            int Time = SimInfo.HourOfDay(SimInfo.SimulationTime) * 3600 + SimInfo.MinuteOfHour(SimInfo.SimulationTime) * 60;
            // Both bounds are exclusive, and if Zeit1 is not below Zeit2 this branch never runs,
            // so only SOCs[2] and SOCs[3] apply.
            if (Time > Zeiten[0] && Time < Zeiten[1])
            {
                // With SOCs[1]=0.3 and SOCs[0]=0.8: an SOC of 0.25 turns the request on, 0.5 keeps
                // it on, 0.85 turns it off, and a later 0.5 leaves it off.
                if (SOC <= SOCs[1])
                {
                    ret = true;
                }
                else if (ret && SOC <= SOCs[0])
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                if (SOC <= SOCs[3])
                {
                    ret = true;
                }
                else if (ret && SOC <= SOCs[2])
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            Ladeanforderung = ret;
            return ret;
        }
    }
}
