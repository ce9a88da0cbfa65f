namespace RuntimeSupport
{
    /// <summary>
    /// The code's hidden column-name lookup (names stored by number) for the tariff, battery and
    /// off-grid inverter loaders. Its table is not part of the project; this does not decode: it
    /// returns the number it is given as text.
    /// </summary>
    internal static class ColumnNames
    {
        internal static string Get(int id)
        {
            return id.ToString();
        }
    }
}
