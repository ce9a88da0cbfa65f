using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PVModelling.DiffuseModel
{
    /// <summary>
    /// Abstract base class that defines generation of sample lists
    /// </summary>
    internal abstract class SunPositionCalculator
    {
        /// <summary>
        /// Method that creates a sample given the current time and the timestep
        /// </summary>
        /// <param name="currentOffset">The current time value in seconds</param>
        /// <param name="previousOffset">The timestep value in seconds</param>
        /// <returns>The SunPosition object for the current time</returns>
        protected abstract SunPosition SimulateTimeStep(double currentOffset, double previousOffset);

        /// <summary>
        /// Generates a list of samples, one per hour, for a single year
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<SunPosition> CalculateHourlyValues()
        {
            List<SunPosition> list = new List<SunPosition>();
            // Despite its name, this is the fixed timestep of 3600 seconds. It is passed to every
            // sample as the step length.
            double prevTime = 3600;

            // 8760 = 365 * 24 hours, matching the 365-day year used by MonthCalendar. Offsets run
            // from 0 to 8759 * 3600 = 31532400 seconds.
            for (int time = 0; time < 8760; time += 1)
            {
                var curTime = time * prevTime;
                list.Add(SimulateTimeStep(curTime, prevTime));
            }

            return list;
        }

        /// <summary>
        /// Generates a list of samples, one per minute, for a single year
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<SunPosition> CalculateMinuteValues()
        {
            List<SunPosition> list = new List<SunPosition>();
            double curTime = 0;
            double prevTime = 60;

            // 525600 = 365 * 1440 minutes. The last offset is 525599 * 60 = 31535940 seconds, so
            // no sample ever reaches the next year.
            for (int time = 0; time < 525600; ++time)
            {
                curTime = time * prevTime;
                list.Add(SimulateTimeStep(curTime, prevTime));
            }

            return list;
        }
    }
}
