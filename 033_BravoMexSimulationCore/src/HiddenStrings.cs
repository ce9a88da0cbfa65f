namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Stand-in for the engine's hidden-string table (its strings are not in the source). It
    /// decodes nothing: each lookup returns its index as text.
    /// </summary>
    internal static class StringTable
    {
        internal static string Lookup(int index)
        {
            return index.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
