namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    /// <summary>
    /// Marks the fixed XML names of the settings file; the name is used as written.
    /// </summary>
    internal static class Extensions
    {
        public static string _(string name) => name;
    }
}
