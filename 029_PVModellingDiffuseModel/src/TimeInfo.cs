using System;
using System.Runtime.CompilerServices;

namespace PVModelling.DiffuseModel
{
    /// <summary>
    /// Calculates the date and some can also calculate time units given an offset
    /// </summary>
    internal class TimeInfo
    {
        private static int secondsPerYear = 31536000;
        /// <summary>
        /// These are the start offsets of each month in a 365-day year with no leap day. For
        /// example, 2678400 = 31 * 86400 is the start of the second month.
        /// </summary>
        private static int[] monthStartSeconds = new int[] { 0, 2678400, 5097600, 7776000, 10368000, 13046400, 15638400, 18316800, 20995200, 23587200, 26265600, 28857600 };
        private static int secondsPerDay = 86400;
        private static int secondsPerHour = 3600;
        private static int secondsPerMinute = 60;
        /// <summary>
        /// Finds the number of years and the remaining seconds in the given seconds.
        /// </summary>
        /// <param name="sda">The number of seconds</param>
        /// <param name="sdb">An out parameter that represents the remaining seconds</param>
        /// <returns>The number of years in a given number of seconds</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SplitTime(double sda, out double sdb)
        {
            int nof_leftYears = 0;
            // Negative inputs are shifted up whole years until non-negative, so the remainder
            // always lands in [0, secondsPerYear). For example, -1 gives a year count of -1 and a
            // remainder of 31535999.
            while (sda < 0)
            {
                sda += secondsPerYear;
                ++nof_leftYears;
            }

            // The added years are subtracted back out, so negative inputs yield negative year
            // counts.
            int nof_Years = (int)(sda / secondsPerYear) - nof_leftYears;
            sdb = sda - (nof_Years+nof_leftYears) * secondsPerYear;
            return nof_Years;
        }

        /// <summary>
        /// Calculates the month given a number of seconds
        /// </summary>
        /// <param name="sd">The number of seconds</param>
        /// <returns>The month</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetMonth(double sd)
        {
            double sdb;
            SplitTime(sd, out sdb);
            int month = 1;

            // This linear scan stops at the first month whose start lies beyond the remainder. The
            // result is 1 to 12, for example 2678400 gives 2.
            for (; month <= 11 && sdb >= monthStartSeconds[month]; ++month) ;
            
            return month;
        }

        /// <summary>
        /// Calculates the day of the year in a given number of seconds
        /// </summary>
        /// <param name="sd">The number of seconds</param>
        /// <returns>The current day of the year</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DayOfYear(double sd)
        {
            double sdb;
            SplitTime(sd, out sdb);
            return (int)(sdb / secondsPerDay) + 1;
        }

        /// <summary>
        /// Calculates the day of the month in a given number of seconds
        /// </summary>
        /// <param name="sd">the number of seconds</param>
        /// <returns>The current day of the month</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetDayOfMonth(double sd)
        {
            double sdb;
            SplitTime(sd, out sdb);
            // Passing the remainder is harmless because it is already within one year, so a second
            // split leaves it unchanged.
            int month = GetMonth(sdb);
            // Day 1 is the first day of the month. For example, a remainder of 2678400 gives 0
            // here and returns 1.
            sdb -= monthStartSeconds[month-1];
            return (int)(sdb / secondsPerDay) + 1;
        }

        /// <summary>
        /// Calculates the hour of the day in a given number of seconds
        /// </summary>
        /// <param name="sd">The number of seconds</param>
        /// <returns>The current hour of the day</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Hour(double sd)
        {
            double sdb;
            SplitTime(sd, out sdb);
            int r;
            // The remainder is rounded to whole seconds before integer division. For example,
            // 3599.6 rounds to 3600 and gives hour 1, not 0.
            int q = Math.DivRem((int)Math.Round(sdb, 0), secondsPerDay, out r);
            return (int)Math.Floor((double)r / (double)secondsPerHour);
        }

        /// <summary>
        /// Calculates the minutes of the hour in a given number of seconds
        /// </summary>
        /// <param name="sd">The number of seconds</param>
        /// <returns>The current minute of the hour</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Minute(double sd)
        {
            double sdb;
            SplitTime(sd, out sdb);
            int r;
            // Only the remainder within the hour matters. For example, 7325 seconds leaves 125,
            // which gives minute 2.
            int q = Math.DivRem((int)Math.Round(sdb, 0), secondsPerHour, out r);
            return (int)Math.Floor((double)r / (double)secondsPerMinute);
        }
    }
}
