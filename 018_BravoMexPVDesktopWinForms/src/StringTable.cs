namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// Stand-in for the program's hidden-string table (its strings are not in the source). It
    /// decodes nothing: each lookup returns its index as text.
    /// </summary>
    internal static class StringTable
    {
        internal static string Get(int index)
        {
            return index.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
