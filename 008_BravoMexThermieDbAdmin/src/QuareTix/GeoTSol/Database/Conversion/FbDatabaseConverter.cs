/*
 * Brings a database up to date by running each listed conversion whose version is above the one
 * the database reports, lowest version first. Each conversion's script is an embedded resource
 * named after its version number. ExecuteScript receives both the script and the version entry,
 * and each step is reported on the console.
 */
using System;
using System.IO;
using System.Linq;

namespace QuareTix.GeoTSol.Database.Conversion
{
    /// <summary>
    /// Brings a product database to the current version: each conversion whose version is above
    /// the database's runs in turn, its script shipped with the program (Database/Conversion).
    /// </summary>
    public static class FbDatabaseConverter
    {
        private static readonly FbDatabaseVersion[] Conversions =
        {
            new FbDatabaseVersion(2, "Products keep the time of their last change", "Database Administration 2.0"),
        };

        public static void Convert(IDatabaseConversion database)
        {
            int version = database.GetVersion().Version;
            // With the database at version 1, only the version 2 entry runs. At version 2 or above
            // none runs, and the final message repeats the stored version.
            foreach (FbDatabaseVersion conversion in Conversions.Where(c => c.Version > version).OrderBy(c => c.Version))
            {
                database.ExecuteScript(ReadScript(conversion.Version + ".sql"), conversion);
                Console.WriteLine($"Database converted to version {conversion.Version}: {conversion.Description}");
                version = conversion.Version;
            }
            Console.WriteLine($"Database is at version {version}.");
        }

        private static string ReadScript(string name)
        {
            // Version 2 loads "QuareTix.GeoTSol.Database.Conversion.2.sql". If that resource is
            // absent, the stream is null and the StreamReader constructor throws.
            using (Stream stream = typeof(FbDatabaseConverter).Assembly.GetManifestResourceStream("QuareTix.GeoTSol.Database.Conversion." + name))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
