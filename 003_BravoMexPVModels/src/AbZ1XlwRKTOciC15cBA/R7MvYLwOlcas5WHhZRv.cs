namespace AbZ1XlwRKTOciC15cBA
{
    /// <summary>
    /// Stand-in for a hidden-string store of the program, which is not here: it decodes nothing
    /// and gives the number it is asked for as text.
    /// </summary>
    internal static class R7MvYLwOlcas5WHhZRv
    {
        internal static string mbmw0sm9Xi(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
