/*
 * Fixed integer identifiers for the program's pages, numbered consecutively from 0 through 13,
 * plus -1 for no page.
 */
namespace QuareTix.GeoTSol.Deklarationen
{
    public static class Pages
    {
       /// <summary>
       /// Negative, so it cannot coincide with any page identifier declared here, since those all
       /// lie between 0 and 13.
       /// </summary>
       public const int NoPage = -1;
        public const int StartPageID = 0;
        public const int ProjektdatenPageID = 1;
        public const int AnlagenauswahlPageID = 2;
        public const int HeizungPageID = 3;
        public const int TrinkwarmwasserPageID = 4;
        public const int WaermeerzeugerPageID = 5;
        public const int WaermequellePageID = 6;
        public const int SpeicherPageID = 7;
        public const int KollektorauswahlPageID = 8;
        public const int PhotovoltaikauswahlPageID = 9;
        public const int SimulationsergebnisPageID = 10;
        public const int WirtschaftlichkeitPageID = 11;
        /// <summary>
        /// Uses the same consecutive numbering as the page identifiers around it.
        /// </summary>
        public const int GraphViewerId = 12;
        public const int ProjektberichtPageID = 13;
    }
}
