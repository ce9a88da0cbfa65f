namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    /// <summary>
    /// Keys of the economy chart's curves whose colours the settings keep; each key is its own name.
    /// </summary>
    internal static class ChartCurveKeys
    {
        public const string Einspeisevergütung = nameof(Einspeisevergütung);
        public const string FesteRate = nameof(FesteRate);
        public const string Kreditrate = nameof(Kreditrate);
    }
}
