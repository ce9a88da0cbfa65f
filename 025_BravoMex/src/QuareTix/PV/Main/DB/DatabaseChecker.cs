/*
 * Opens an SQL Server Compact database file by putting the file name into a shared connection
 * string format, then answers one of two questions about it: whether the schema version in
 * tbl_SoftwareStatus equals an expected number, or whether a table with a given name exists. Each
 * method opens and disposes its own connection, so they need no call order.
 */
using QuareTix.Common;
using QuareTix.PV.DB;
using System;
using System.Data.SqlServerCe;

namespace QuareTix.PV.Main.DB
{
	public class DatabaseChecker
	{
		#region Methods

		/// <summary>
		/// checks, whether the given file name represents a valid db file with expected version
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="expectedVersion"></param>
		/// <returns></returns>
		public bool DatabaseHasAllowedVersion(string fileName, double expectedVersion)
		{
			// A zero expected version is rejected before any file is opened.
			if (expectedVersion == 0)
			{
				throw new Exception("Database version == 0");
			}

			double result = -1;
			string connectionString = string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), fileName);
			using (SqlCeConnection conn = new SqlCeConnection(connectionString))
			{
				conn.Open();
				var cmd = new SqlCeCommand("SELECT dbschemaversion, dbschemaversionminor  FROM tbl_SoftwareStatus", conn)
				{
					CommandType = System.Data.CommandType.Text,
					CommandText = "SELECT dbschemaversion, dbschemaversionminor  FROM tbl_SoftwareStatus"
				};
				using (SqlCeDataReader reader = cmd.ExecuteReader())
				{

					// Only the first row is used; if the table has no rows, Read returns false and
					// the following GetInt32 throws.
					reader.Read();
					int majorVersion = reader.GetInt32(0);
					result = (majorVersion.ToString() + "." + reader.GetInt32(1).ToString()).ToDouble();
					reader.Close();
					return expectedVersion == result;

				}

			}
		}

		/// <summary>
		/// Checks whether a database contains a table
		/// </summary>
		/// <param name="fileName">the file name</param>
		/// <param name="tableName">the table name</param>
		/// <returns></returns>
		public bool DatabaseContainsTable(string fileName, string tableName)
		{
			string connectionString = string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), fileName);
			string result = string.Empty;
			bool worked = false;
			using (SqlCeConnection conn = new SqlCeConnection(connectionString))
			{
				conn.Open();
				string query = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.Tables WHERE TABLE_NAME = @tableName";
				var cmd = new SqlCeCommand(query, conn)
				{
					CommandType = System.Data.CommandType.Text,
					CommandText = query
				};
				// The lowercased name is what the query matches against TABLE_NAME.
				cmd.Parameters.AddWithValue("@tableName", tableName.ToLower());
				using (SqlCeDataReader reader = cmd.ExecuteReader())
				{
					// When no row matches, GetString throws, the catch leaves worked false and
					// result stays empty.
					try
					{

						reader.Read();
						result = reader.GetString(0);
						worked = true;
					}
					catch (Exception)
					{
						worked = false;
					}
					finally
					{
						reader.Close();

					}
				}

			}
			// Both names are lowercased before comparing, so the case does not matter; the
			// non-short-circuit & needs a row to have been read and the names to match.
			return result.ToLower().Equals(tableName.ToLower()) & worked;
		}


		#endregion
	}
}
