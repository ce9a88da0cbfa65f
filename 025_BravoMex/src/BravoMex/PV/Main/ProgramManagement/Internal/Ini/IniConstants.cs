namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    /// <summary>
    /// Names and declaration values of the settings file.
    /// </summary>
    internal static class IniConstants
    {
        public const string XML_VERSION = "1.0";
        public const string XML_ENCODING = "utf-8";
        public const string XML_STANDALONE = "yes";
        public const string ATTRIBUTE_FORMER_DB_FILES_IMPORTED = "FormerDbFilesImported";
        public const string ATTRIBUTE_LAST_USED_VERSION = "LastUsedVersion";
    }
}
