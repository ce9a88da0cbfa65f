namespace Core.Runtime
{
    /// <summary>
    /// Stand-in for a hidden-string store of the program, which is not here: it decodes nothing
    /// and gives the number it is asked for as text.
    /// </summary>
    internal static class NativeLoader
    {
        internal static string GetPooledString(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
