/*
 * Holds folder names only, never full paths, and callers join them to a base folder. Changing a
 * value renames the folder the program looks in, so folders created under the old name are no
 * longer found.
 */
namespace BravoMex.PV.Main.ProgramManagement.Internal.Paths
{
    /// <summary>
    /// Names of the folders the program uses, below the program folder, the user's documents and
    /// the application data folders.
    /// </summary>
    internal static class DirName
    {
        public const string Common = "Common";
        public const string ImagesAuto = "ImagesAuto";
        public const string Documentation = "Documentation";
        public const string Help = "Help";
        public const string Examples = "Examples";
        public const string MeteoLocation = "MeteoLocation";
        /// <summary>
        /// The constant's name and its value differ; the folder on disk is XmlConfigFiles.
        /// </summary>
        public const string AlsavexXmlConfigFiles = "XmlConfigFiles";
        public const string ProgramApplicationData = "PVSOL";
        public const string OfflineDatabase = "OfflineDatabase";
        public const string Database = "Database";
        public const string Ms2 = "MS2";
        public const string Log = "Log";
        public const string Licenses = "Licenses";
        public const string TempBase = "Temp";
        public const string TestTempRoot = "TestTemp";
        public const string IniFolder = "ini";
        public const string Additional = "Additional";
        public const string Autosave = "Autosave";
        public const string Projects = "Projects";
        public const string Visu3D = "Visu3D";
        /// <summary>
        /// The suffixed names are the base names with a trailing underscore, ready for text to be
        /// appended.
        /// </summary>
        public const string Visu3DWithSuffix = "Visu3D_";
        public const string Visu3DBackup = "Visu3DBackup";
        public const string Visu3DBackupWithSuffix = "Visu3DBackup_";
    }
}
