/*
 * Supplies calendar helpers: a table of month lengths, and localized weekday names, short and full
 * month names and the singular or plural word for years. All text comes from the Resources class.
 */
using System.Collections.Generic;
using System.Windows;

using BravoMex.Infrastructure.Resources.Properties;

namespace QuareTix.Common.Helper
{
    public static class Date
    {
        /// <summary>
        /// Days per month, with index 0 for January through 11 for December; February is fixed at
        /// 28 whatever the year, and the public array can be changed by any caller.
        /// </summary>
        public static int[] Monatstage = new int[]
        { 31,28,31,30,31,30,31,31,30,31,30,31 };

        /// <summary>
        /// Only exactly 1 takes the singular RS_Jahr; 0, negative values and anything above 1 all
        /// get RS_Jahre.
        /// </summary>
        public static string getJahrOrJahre(int AnzahlJahre)
        {
            if (AnzahlJahre != 1)
            {
                return Resources.RS_Jahre;
            }
            else
            {
                return Resources.RS_Jahr;
            }
        }

        /// <summary>
        /// Builds a new seven-item list on each read, with Monday at index 0 and Sunday at index 6,
        /// so callers may change it without affecting later reads.
        /// </summary>
        public static List<string> Days
        {
            get
            {
                List<string> result = new List<string>();

                result.Add(Resources.RS_MoWochentag);
                result.Add(Resources.RS_DiWochentag);
                result.Add(Resources.RS_MiWochentag);
                result.Add(Resources.RS_DoWochentag);
                result.Add(Resources.RS_FrWochentag);
                result.Add(Resources.RS_SaWochentag);
                result.Add(Resources.RS_SoWochentag);
                return result;
            }
        }

        /// <summary>
        /// Twelve abbreviated month names, January at index 0, so month number m maps to index m -
        /// 1; the list is rebuilt on each read.
        /// </summary>
        public static List<string> Months
        {
            get
            {
                List<string> result = new List<string>();

                result.Add(Resources.RS_Jan);
                result.Add(Resources.RS_Feb);
                result.Add(Resources.RS_Mar);
                result.Add(Resources.RS_Apr);
                result.Add(Resources.RS_Mai);
                result.Add(Resources.RS_Jun);
                result.Add(Resources.RS_Jul);
                result.Add(Resources.RS_Aug);
                result.Add(Resources.RS_Sep);
                result.Add(Resources.RS_Okt);
                result.Add(Resources.RS_Nov);
                result.Add(Resources.RS_Dez);
                return result;
            }
        }

        /// <summary>
        /// Same order as Months but with full names; May has its own resource entry rather than
        /// reusing RS_Mai.
        /// </summary>
        public static List<string> FullMonths
        {
            get
            {
                List<string> result = new List<string>();

                result.Add(Resources.RS_Januar);
                result.Add(Resources.RS_Februar);
                result.Add(Resources.RS_Maerz);
                result.Add(Resources.RS_April);
                result.Add(Resources.RS_Mai_FullMonthname);
                result.Add(Resources.RS_Juni);
                result.Add(Resources.RS_Juli);
                result.Add(Resources.RS_August);
                result.Add(Resources.RS_September);
                result.Add(Resources.RS_Oktober);
                result.Add(Resources.RS_November);
                result.Add(Resources.RS_Dezember);
                return result;
            }
        }

    }
}
