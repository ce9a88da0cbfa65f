namespace QuareTix.PV.Main
{
    /// <summary>
    /// Search patterns for the program's files in a folder.
    /// </summary>
    public static class FileSystemItemSpecs
    {
        /// <summary>
        /// Project files and autosave files, whatever version wrote them.
        /// </summary>
        public const string BestProjectOrAutoSaveFilesAllVersions = "*." + SerializationManager.PVProjectExtension;
    }
}
