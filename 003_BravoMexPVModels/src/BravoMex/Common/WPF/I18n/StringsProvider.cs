namespace BravoMex.Common.WPF.I18n
{
    /// <summary>
    /// Unit and format texts shown next to input values.
    /// </summary>
    public static class StringsProvider
    {
        /// <summary>Percent.</summary>
        public static string lang_Unit_P => "%";

        /// <summary>Watt.</summary>
        public static string lang_Unit_W => "W";

        /// <summary>Time of day written as hours dot minutes.</summary>
        public static string lang_hh_dot_mm => "hh.mm";
    }
}
