namespace QuareTix.Simulation.Helper
{
    /// <summary>
    /// Names and formats of the simulation's result files.
    /// </summary>
    public static class Result_Resources
    {
        /// <summary>
        /// Suffix of the second CSV result file, written next to the first one.
        /// </summary>
        public const string CSV2Prefix = "CSV2";

        /// <summary>
        /// Number format of exported values: six decimal places.
        /// </summary>
        public const string DefaultFormat6 = "0.000000";
    }
}
