using System.IO;

namespace QuareTix.PV.DB
{
    /// <summary>
    /// Speicherung der Verbindungsdaten
    /// </summary>
    public class AlsavexConnectionStrings
    {
        /// <summary>
        /// ConnectionString für den Zugriff auf das Datenbank-File aus Code-heraus
        /// </summary>
        public static string ConnectionStringSqlServerCe()
        {
            // The database file path fills {0} (string.Format).
            var connection = "Data Source = {0}";

            return connection;
        }

        /// <summary>
        /// ConnectionString für den Zugriff in eine AlsavexGraph-Anwendung
        /// </summary>
        public static string ConnectionStringReadOnlySqlServerCe()
        {
            // GetTempPath ends with a directory separator, so a file name can be appended directly
            // to this string.
            return @"Data Source = " + Path.GetTempPath();
        }

        /// <summary>
        /// Passwort für zip-Files welche die Datenbank beinhalten.
        /// </summary>
        public static string ZipPw()
        {
            return "<zip-password>";
        }
    }
}
