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

/// <summary>
/// Stand-in for the engine's second hidden-string reader (its strings are not in the source). It
/// decodes nothing: each read returns its index as text.
/// </summary>
internal static class gWP80KFSTF9mlQrMb8s
{
    internal static class c6ueyvFROlkYqLESHgm
    {
        internal static string m4qeOti0Ex(int index)
        {
            return index.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
