namespace BravoMex.PV.Main.ProgramManagement.Internal.Language
{
    /// <summary>
    /// Names of the language element in the settings file.
    /// </summary>
    internal static class IniConstants
    {
        public const string ROOT = "Language";
        public const string ATTRIBUTE_TAG = "Tag";
    }
}
