namespace BravoMex.PV.Models
{
    /// <summary>
    /// Texts around a yield percentile: "P" before its number, nothing after it.
    /// </summary>
    public static class I18N
    {
        public static string p90 => "P";

        public static string p50 => string.Empty;
    }
}
