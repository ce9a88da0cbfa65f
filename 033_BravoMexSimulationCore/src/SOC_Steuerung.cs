namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Hysteresis charging switch with separate upper and lower SOC limits inside and outside a
    /// daily time window.
    /// </summary>
    public class SOC_Steuerung
    {
        #region Private Fields

        private double[] chargeTimes;
        private double[] socLimits;
        private SimulationInfo simInfo;
        private bool check;
        #endregion
        #region public Methods
        public SOC_Steuerung(double Zeit1, double Zeit2, double obererSOCT12, double untererSOCT12, double obererSOCT21, double untererSOCT21, SimulationInfo SimInfo)
        {

            simInfo = SimInfo;

            chargeTimes = new double[2];
            chargeTimes[0] = Zeit1;
            chargeTimes[1] = Zeit2;

            socLimits = new double[4];
            socLimits[0] = obererSOCT12;
            socLimits[1] = untererSOCT12;
            socLimits[2] = obererSOCT21;
            socLimits[3] = untererSOCT21;
        }

        /// <summary>
        ///  <para>True= Batterie lädt Returns=on;</para>
        ///  <para>False= Endladung             Returns =off</para>
        /// </summary>
        /// <param name="SOC"></param>
        /// <returns></returns> 
        public bool Check(double SOC)
        {

            // Seconds since midnight at minute resolution, so Zeit1 and Zeit2 must be given in
            // seconds.
            var curTime = (simInfo.HourOfDay(simInfo.SimulationTime) * 3600) + (simInfo.MinuteOfHour(simInfo.SimulationTime) * 60);

            // The window takes the step starting at Zeit1 and ends before Zeit2, so its outside,
            // which a caller uses for a window across midnight, does the same; a window that
            // crosses midnight (Zeit1 > Zeit2) is never entered.
            if (curTime >= chargeTimes[0] && curTime < chargeTimes[1])
            {
                if (SOC <= socLimits[1])
                {
                    // Charging switches on at or below the lower limit and stays on until SOC
                    // rises above the upper limit. The state persists between calls, so the result
                    // depends on call history.
                    check = true;
                }
                else if (check && SOC <= socLimits[0])
                {
                    check = true;
                }
                else
                {
                    check = false;
                }
            }
            else
            {
                if (SOC <= socLimits[3])
                {
                    check = true;
                }
                else if (check && SOC <= socLimits[2])
                {
                    check = true;
                }
                else
                {
                    check = false;
                }
            }
            return check;
        }
        #endregion
    }
}
