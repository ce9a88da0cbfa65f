namespace BravoMex.Infrastructure.Resources.Enums
{
    /// <summary>
    /// Unit texts as the simulation's result logs write them after the signal names.
    /// </summary>
    public static class Units
    {
        public const string Ws = "Ws";

        public const string Wh = "Wh";

        public const string K = "K";

        public const string C = "°C";

        /// <summary>
        /// Regular expression matching the unit written after a signal name, in square brackets.
        /// </summary>
        public const string US = @"\s*\[[^\]]*\]";
    }
}
