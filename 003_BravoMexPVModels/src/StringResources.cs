namespace BravoMex.PV.Models
{
    /// <summary>
    /// Fixed texts of the models: phase designations, separators and log messages.
    /// </summary>
    public static class StringResources
    {
        /// <summary>
        /// BezugsText of a tracker that refers to no MPP, i.e. a free tracker.
        /// </summary>
        public static string WrModel_RemoveEmptyMpPs_Frei => string.Empty;

        /// <summary>
        /// Separator between the module area ids in an inverter's sorting hash.
        /// </summary>
        public static string WrModel_CreateWrHashForSorting_modulAreaTrenn => ";";

        public static string WrModel_GetPhasenBezeichnung_Phase1_L1_N => "L1-N";

        public static string WrModel_GetPhasenBezeichnung_Phase2_L2_N => "L2-N";

        public static string WrModel_GetPhasenBezeichnung_Phase3_L3_N => "L3-N";

        public static string WrModel_GetPhasenBezeichnung_Phase1_U1_U2 => "U1-U2";

        public static string WrModel_GetPhasenBezeichnung_Phase2_U1_U3 => "U1-U3";

        public static string WrModel_GetPhasenBezeichnung_Phase3_U2_U3 => "U2-U3";

        public static string Error_GetWrVerschaltungenFromCache => nameof(Error_GetWrVerschaltungenFromCache);

        public static string Error_GetWrVerschaltungenFromCache_Invalid_Shadow_Setup => nameof(Error_GetWrVerschaltungenFromCache_Invalid_Shadow_Setup);
    }
}
