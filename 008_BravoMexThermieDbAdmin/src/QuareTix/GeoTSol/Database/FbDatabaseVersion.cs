namespace QuareTix.GeoTSol.Database
{
    /// <summary>A row of DBVERSION: the schema version a database has, and what brought it.</summary>
    public class FbDatabaseVersion
    {
        public FbDatabaseVersion(int version, string description, string introducedBy)
        {
            Version = version;
            Description = description;
            IntroducedBy = introducedBy;
        }

        public int Version { get; }

        public string Description { get; }

        public string IntroducedBy { get; }
    }
}
