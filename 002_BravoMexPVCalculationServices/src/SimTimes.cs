/*
 * Supplies fixed time spans as integer second counts, with EineSekunde as 1, plus the hour count
 * of a year. EinJahr is 8760 × 3600 = 31,536,000, a 365-day year matching StundenImJahr, so no
 * leap day is included.
 */
namespace BravoMex.PV.Calculation.Services
{
	public static class SimTimes

	{
        public static int StundenImJahr
        {
            get
            {
                return 8760;
            }
        }

        public static int EineStunde
        {
            get
            {
                return 3600;
            }
        }

        public static int EinHalbeStunde
        {
            get
            {
                // Half of EineStunde: 3600 / 2 = 1800.
                return 1800;
            }
        }

        public static int EineMinute
        {
            get
            {
                return 60;
            }
        }

        public static int EinJahr
        {
            get
            {
                return 31536000;
            }
        }

        public static int Beginn0
        {
            get
            {
                return 0;
            }
        }

        public static int EineSekunde
        {
            get
            {
                return 1;
            }
        }
    }
}
