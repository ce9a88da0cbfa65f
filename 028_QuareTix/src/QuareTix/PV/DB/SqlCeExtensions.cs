namespace QuareTix.PV.DB
{
  using System;
  using System.Data;
  using System.Data.SqlServerCe;

  /// <summary>
  /// Extension methods for SQL Server Compact.
  /// </summary>
  /// <remarks>SqlCe (v4.0) is so old that this class can't have a generic name.</remarks>
  public static class SqlCeExtensions
  {
    /// <summary>
    /// Checks whether a tables exists in the database.
    /// </summary>
    /// <param name="connection">The connection.</param>
    /// <param name="tableName">Name of the table to search.</param>
    /// <returns>
    /// <c>true</c>, if the table exists; otherwise, <c>false</c>.
    /// </returns>
    public static bool TableExists(this SqlCeConnection connection, string tableName)
    {
      // Null is checked before whitespace so a null name gives ArgumentNullException rather than
      // ArgumentException.
      if (tableName == null)
      {
        throw new ArgumentNullException("tableName");
      }

      if (string.IsNullOrWhiteSpace(tableName))
      {
        throw new ArgumentException("Table name can't be empty or whitespace.");
      }

      if (connection == null)
      {
        throw new ArgumentNullException("connection");
      }

      // The connection is never opened here; the caller owns it and must have opened it.
      if (connection.State != ConnectionState.Open)
      {
        throw new InvalidOperationException("Database connection must be open. Actual state there is: " + connection.State);
      }

      using (var cmd = connection.CreateCommand())
      {
        cmd.CommandType = CommandType.Text;
        // TOP 1 keeps the scalar to one value even if several schemas hold a table of that name.
        cmd.CommandText = @"
SELECT TOP 1 table_name
FROM information_schema.tables
WHERE table_name = @TABLE_NAME;";
        cmd.Parameters.AddWithValue("@TABLE_NAME", tableName);
        var result = cmd.ExecuteScalar();

        // ExecuteScalar returns null when no row matches, so any returned name means the table
        // exists.
        return result != null;
      }
    }
  }
}
