namespace BravoMex.PV.Main.ProjectManagement.Serialization.DBXml
{
    /// <summary>
    /// Markers of the old database XML's entries.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// DbUserId of an entry that its user made himself (IsUserDefined) rather than one from the
        /// product database.
        /// </summary>
        public const string USER_ENTRY = "USER_ENTRY";
    }
}
