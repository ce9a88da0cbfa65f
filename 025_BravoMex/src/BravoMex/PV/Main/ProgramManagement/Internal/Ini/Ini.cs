namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    /// <summary>
    /// Element and attribute names of the window settings in the settings file.
    /// </summary>
    internal static class Ini
    {
        /// <summary>
        /// Element of the main window in older settings files; it stores only the Maximized flag.
        /// </summary>
        public const string General = "General";
        public const string Maximized = "Maximized";
        public const string WindowState = "WindowState";
    }
}
