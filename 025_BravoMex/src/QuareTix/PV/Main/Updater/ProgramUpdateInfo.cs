/*
 * Plain settable property set describing an installed program: name, version, language, serial
 * number, profile hash, database version and database Unix date.
 */
namespace QuareTix.PV.Main.Updater
{
    public class ProgramUpdateInfo
    {
        public int DatabaseUnixDate { get; set; }
        public string DatabaseVersion { get; set; }
        public string Language { get; set; }
        public string ProfileHash { get; set; }
        public string ProgramName { get; set; }
        public string ProgramVersion { get; set; }
        public string SerialNumber { get; set; }
    }
}
