namespace QuareTix.PV.Main.GUI
{
    /// <summary>
    /// Fixed texts of the GUI helpers.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Major version of a developer build.
        /// </summary>
        public const string DeveloperMajor = "0";

        public const string SpaceSeparator = " ";
        public const string ClosingParentheses = ")";

        /// <summary>
        /// The unit at the end of a result name, e.g. " [kWh]" or " (kWh)".
        /// </summary>
        public const string ExpressionToRemoveAtEnd = @"\s*[\[(][^\[\]()]*[\])]\s*$";

        public static class Language
        {
            /// <summary>
            /// Test language that only developer builds may choose for the report.
            /// </summary>
            public const string RoGerman = "ro-DE";
        }
    }
}
