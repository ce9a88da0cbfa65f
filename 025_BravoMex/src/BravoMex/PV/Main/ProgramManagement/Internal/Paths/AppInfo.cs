namespace BravoMex.PV.Main.ProgramManagement.Internal.Paths
{
    /// <summary>
    /// The program information the paths are built from: the values of ProgramManagement.AppInfo
    /// and the names only the paths use.
    /// </summary>
    internal static class AppInfo
    {
        public static string StartupDir => ProgramManagement.AppInfo.StartupDir;
        public static string PremiumFolderName => ProgramManagement.AppInfo.PremiumFolderName;
        public static string GardazoFolderName => ProgramManagement.AppInfo.GardazoFolderName;
        public static string ProgramFolderName => ProgramManagement.AppInfo.ProgramFolderName;
        public static string IniName => ProgramManagement.AppInfo.IniName;
        public static string InstallationIniName => ProgramManagement.AppInfo.InstallationIniName;
        public static string MeteoDataFileName => ProgramManagement.AppInfo.MeteoDataFileName;
        public static bool IsPremium => ProgramManagement.AppInfo.IsPremium;

        /// <summary>
        /// The user databases' folder below the common application data folder.
        /// </summary>
        public static string DbUserFolderName => ProgramManagement.AppInfo.DocumentsRootDir;

        /// <summary>
        /// The AppDomain data name under which the temp folder is published; the calculation
        /// services read the folder under this name.
        /// </summary>
        public const string TempPathAppDomainVariableName = "SimulationResultFilePath";

        public const string DownloadLink = "https://download.vendor.example/";
    }
}
