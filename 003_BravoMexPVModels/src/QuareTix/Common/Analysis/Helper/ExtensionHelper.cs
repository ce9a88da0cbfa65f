namespace QuareTix.Common.Analysis.Helper
{
    /// <summary>
    /// Builds the suffixes of result file names.
    /// </summary>
    public static class ExtensionHelper
    {
        /// <summary>
        /// The text with a leading underscore, e.g. "CSV2" gives "_CSV2".
        /// </summary>
        public static string Underlined(string text)
        {
            return "_" + text;
        }
    }
}
