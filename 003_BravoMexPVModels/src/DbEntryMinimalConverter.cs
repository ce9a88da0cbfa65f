namespace BravoMex.PV.Models
{
    /// <summary>
    /// Converter class to update <see cref="DbEntryMinimal"/> json structure
    /// </summary>
    public class DbEntryMinimalConverter : ModelVersionConverter
    {
        /// <summary>
        /// Default constructor to create a new instance of <see cref="DbEntryMinimalConverter"/>
        /// </summary>
        public DbEntryMinimalConverter()
        {
            // Version 1 migration step; further versions must be added here so LatestVersion
            // covers them.
            ConversionHistory.Add(1, new DbEntryMinimal_Version1());

            // New data is always converted to the newest registered version.
            TargetVersion = LatestVersion;
        }
    }
}
