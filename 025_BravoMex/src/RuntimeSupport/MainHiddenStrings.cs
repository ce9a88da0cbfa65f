namespace RuntimeSupport
{
    /// <summary>
    /// Stand-in for a hidden-string store of the program, which is not here: it decodes nothing
    /// and gives the number it is asked for as text.
    /// </summary>
    public static class MainHiddenStrings
    {
        public static string Get(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
