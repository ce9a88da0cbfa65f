using System.Data.SqlServerCe;
using QuareTix.Common.Logger;

namespace QuareTix.PV.Contracts
{
    public class DbAdmin
    {
        private static IAlsavexLogger Logger = AlsavexLoggingConfiguration.GetLogger<DbAdmin>();

        /// <summary>
        /// Führt einen UPGRADE der Datenbank durch.
        /// </summary>
        public static void UpgradeDb(string sdf)
        {
            // The file name is appended directly, so sdf must be a directory path ending in a
            // separator, e.g. "C:\Data\" gives "C:\Data\PsProjects.sdf".
            string connString = "Data Source=" + sdf + "PsProjects.sdf;Max Database Size=4091;File Mode=Exclusive Access;File Access Retry Timeout=1000;Encrypt Database=False;Password=\"<db-password>;Flush Interval=3000\"";
            try
            {
                SqlCeEngine ce = new SqlCeEngine(connString);
                // The same connection string is used for source and destination.
                ce.Upgrade(connString);
            }
            catch { }
        }
    }
}
