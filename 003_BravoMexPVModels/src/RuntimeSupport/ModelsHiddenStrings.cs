namespace RuntimeSupport
{
    /// <summary>
    /// Stand-in for a hidden-string store of the program, which is not here: it decodes nothing
    /// and gives the number it is asked for as text.
    /// </summary>
    internal static class ModelsHiddenStrings
    {
        internal static string Get(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
