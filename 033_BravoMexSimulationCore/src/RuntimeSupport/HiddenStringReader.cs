namespace RuntimeSupport
{
    /// <summary>
    /// Stand-in for the engine's second hidden-string reader (its strings are not in the source). It
    /// decodes nothing: each read returns its index as text.
    /// </summary>
    internal static class HiddenStringReader
    {
        internal static string Read(int index)
        {
            return index.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
