namespace BravoMex.PV.Main.ProgramManagement
{
    /// <summary>
    /// The program's version as it is told to the servers.
    /// </summary>
    public class VersionInfo
    {
        public string VersionString => ProgramManagement.AppInfo.ProgrammVersion;
    }
}
