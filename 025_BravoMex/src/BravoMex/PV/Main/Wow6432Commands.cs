namespace BravoMex.PV.Main
{
    using System.IO;

    /// <summary>
    /// The 32-bit helper process (024) that hosts the native roof, economy and 3D libraries.
    /// </summary>
    public static class Wow6432Commands
    {
        public const string TargetProcessFileName = "BravoMex.PV.Desktop.Wow6432.exe";

        /// <summary>
        /// The helper's executable in the program folder.
        /// </summary>
        public static string TargetProcess => Path.Combine(ProgramManagement.ProgramManagement.Paths.StartUpDir, TargetProcessFileName);
    }
}
