/*
 * Exposes fixed limits as get-only static properties with no backing state, so each getter simply
 * returns a literal.
 */
namespace QuareTix.GeoTSol
{
    public static class WpKonstanten
    {
        /// <summary>
        /// DeltaT_Senke is a single value, while each MaxDeltaT_Quelle variant has its own: Luft
        /// 7.0, Sole 3.65, Wasser 4.0.
        /// </summary>
        public static double DeltaT_Senke
        {
            get
            {
                return 5.0;
            }
        }

        public static double MaxDeltaT_QuelleLuft
        {
            get
            {
                return 7.0;
            }
        }

        public static double MaxDeltaT_QuelleSole
        {
            get
            {
                return 3.65;
            }
        }

        public static double MaxDeltaT_QuelleWasser
        {
            get
            {
                return 4.0;
            }
        }

        /// <summary>
        /// Both temperature bounds are int, unlike the double deltas.
        /// </summary>
        public static int T_InQuelleCelsiusMin
        {
            get
            {
                return -50;
            }
        }
        public static int T_OutSenkeCelsiusMax
        {
            get
            {
                return 90;
            }
        }
    }
}
