namespace QuareTix.PV.Main
{
    /// <summary>
    /// Lines written into the program's log file to mark steps that a support person looks for.
    /// </summary>
    public static class ProgramManagementProtocolFileMarkers
    {
        public const string ProjectSaveStart = "##### Project save start #####";
        public const string ProjectSaveError = "##### Project save error #####";
    }
}
