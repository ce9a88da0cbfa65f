namespace BravoMex.PV.Models
{
    /// <summary>
    /// Texts that are the same in every language, such as unit symbols.
    /// </summary>
    public static class RS_Garnichts
    {
        /// <summary>Percent.</summary>
        public static string RS__Prozent => "%";
    }
}
