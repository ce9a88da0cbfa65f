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
            // sdf is the path of the database file itself.
            string connString = "Data Source=" + sdf + ";Max Database Size=4091;File Mode=Exclusive Access;File Access Retry Timeout=1000;Encrypt Database=False;Password=\"<db-password>;Flush Interval=3000\"";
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
