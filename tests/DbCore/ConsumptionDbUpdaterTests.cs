/*
 * Tests the merge of one consumption database into a user's copy, each test on its own temporary
 * files. The constructor copies the base database to a fresh source path. A test either copies
 * that source to the user path or leaves the user file absent, changes source rows with Execute,
 * and runs the updater once or twice through Update. It then opens the user file to check what
 * arrived. Dispose removes both files, and the two static ids are shared by every test because
 * each test works on new files anyway.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using QuareTix.PV.Contracts.Model;
using QuareTix.PV.DB;
using Xunit;

namespace BravoMex.PV.Tests.DbCore
{
    /// <summary>
    /// The start-up merge of the shipped consumption database into the user's (028 ConsumptionDbUpdater,
    /// as 018's PVDBViewLoader.UpdateConsumptionDb runs it) on the SQL CE stand-in.
    /// </summary>
    public class ConsumptionDbUpdaterTests : IDisposable
    {
        /// <summary>
        /// Static, so every test in the class uses the same ids; this is harmless because every
        /// test instance gets its own pair of files.
        /// </summary>
        private static readonly Guid PointId = Guid.NewGuid();
        private static readonly Guid ConsumptionId = Guid.NewGuid();
        /// <summary>
        /// A new Guid per instance gives each test its own source and user paths, so tests never
        /// write to the same file.
        /// </summary>
        private readonly string _source = Path.Combine(Path.GetTempPath(), "consumption_src_" + Guid.NewGuid().ToString("N") + ".sdf");
        private readonly string _user = Path.Combine(Path.GetTempPath(), "consumption_user_" + Guid.NewGuid().ToString("N") + ".sdf");

        public ConsumptionDbUpdaterTests()
        {
            // The tests insert into and update the source, so they work on a copy and the file in
            // the output folder stays unchanged.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Common", "ConsumptionDatabase.sdf"), _source);
        }

        public void Dispose()
        {
            // The third test never creates the user file; File.Delete does not throw for a missing
            // file, so Dispose works there too.
            File.Delete(_source);
            File.Delete(_user);
        }

        [Fact]
        public void Update_CopiesNewRows_AndReplacesThoseTheSourceHasNewer()
        {
            // The user database starts as an exact copy, so both sides have the same layout before
            // the source gets rows the user lacks.
            File.Copy(_source, _user);
            Execute(_source, "INSERT INTO MeasuringPoint (MeasuringPointId, Name, UpdateTimestamp) VALUES (@id, @name, @at)",
                ("@id", PointId), ("@name", "Hauptzähler"), ("@at", new DateTime(2024, 1, 1)));
            Execute(_source, "INSERT INTO Consumption (ConsumptionId, MeasuringPointId, InvoicePortalLogCons, ImportTimestamp, UpdateTimestamp, ValueIn) VALUES (@id, @point, @log, @at, @at, @value)",
                ("@id", ConsumptionId), ("@point", PointId), ("@log", "import 1"), ("@at", new DateTime(2024, 1, 1)), ("@value", 1200.5));
            Execute(_source, "INSERT INTO ImportedConsumption (ImportedConsumptionID, ImportPathAndName, Creator, CreateTimestamp, Updater, UpdateTimestamp) VALUES (@id, @path, 'x', @at, 'x', @at)",
                ("@id", Guid.NewGuid()), ("@path", "C:/Messung/2024.csv"), ("@at", new DateTime(2024, 1, 1)));

            // The first run copies the three new rows. The source row then gets a new value and a
            // later ImportTimestamp, so the second run has to replace the user's row rather than
            // add another.
            Update(_user, null);
            Execute(_source, "UPDATE Consumption SET ValueIn = @value, ImportTimestamp = @at WHERE ConsumptionId = @id",
                ("@value", 1300.0), ("@at", new DateTime(2024, 6, 1)), ("@id", ConsumptionId));
            Update(_user, null);

            using (var connection = new SqlCeConnection(string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), _user)))
            {
                connection.Open();
                // Grouping by name and value gives one row with count 1 only if the row was
                // replaced: a second copy or the old value 1200.5 would show up as an extra group
                // or a higher count.
                var command = new SqlCeCommand("SELECT m.Name, c.ValueIn, COUNT(*) FROM Consumption c JOIN MeasuringPoint m ON m.MeasuringPointId = c.MeasuringPointId GROUP BY m.Name, c.ValueIn", connection);
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal(("Hauptzähler", 1300.0, 1), (reader.GetString(0), reader.GetDouble(1), reader.GetInt32(2)));
                    Assert.False(reader.Read());
                }
                // One ImportedConsumption row after two runs shows that an unchanged row is not
                // copied again.
                Assert.Equal(1, Convert.ToInt32(new SqlCeCommand("SELECT COUNT(*) FROM ImportedConsumption", connection).ExecuteScalar()));
            }
        }

        [Fact]
        public void Update_KeepsTheUsersRowWhenItsNewerSourceRowCannotBeInserted()
        {
            File.Copy(_source, _user);
            // Leaving out MeasuringPointId keeps the row independent of the MeasuringPoint table.
            Execute(_source, "INSERT INTO Consumption (ConsumptionId, InvoicePortalLogCons, ImportTimestamp, UpdateTimestamp, ValueIn) VALUES (@id, 'import 1', @at, @at, 1200.5)",
                ("@id", ConsumptionId), ("@at", new DateTime(2024, 1, 1)));
            Update(_user, null);
            using (var connection = new SqlCeConnection(string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), _user)))
            {
                // A user's database of another layout: as many columns, one under another name.
                connection.Open();
                // After the rename the user's Consumption table has as many columns as the source,
                // but one of them under another name.
                new SqlCeCommand("ALTER TABLE Consumption RENAME COLUMN IsProduction TO IsGeneration", connection).ExecuteNonQuery();
            }
            Execute(_source, "UPDATE Consumption SET ValueIn = 1300, ImportTimestamp = @at WHERE ConsumptionId = @id",
                ("@at", new DateTime(2024, 6, 1)), ("@id", ConsumptionId));

            // The updater throws here, and the check below confirms the user's row still holds
            // 1200.5, so the failed insert did not remove it.
            Assert.ThrowsAny<Exception>(() => Update(_user, null));

            using (var connection = new SqlCeConnection(string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), _user)))
            {
                connection.Open();
                Assert.Equal(1200.5, Convert.ToDouble(new SqlCeCommand("SELECT ValueIn FROM Consumption", connection).ExecuteScalar()));
            }
        }

        [Fact]
        public void Update_WithoutAUserDatabase_ReportsAnErrorAndCreatesNone()
        {
            // The pre-filled entry is gone after the run, since the assertion below expects the
            // updater's message alone.
            var errors = new List<string> { "left from an earlier run" };

            Update(_user, errors);

            Assert.Equal(new[] { "Die Tabellen haben unterschiedliche Spalten." }, errors);
            // Besides reporting the error, the updater must leave no user file behind.
            Assert.False(File.Exists(_user));
        }

        private void Update(string user, List<string> errors)
        {
            // The context gets a bare "Data Source=" connection to the user file, while the other
            // connections use the formatted connection string.
            using (var context = new ConsumptionDbContext(new SqlCeConnection("Data Source=" + user)))
            {
                new ConsumptionDbUpdater(_source, user, null, errors, context).DoUpdate();
            }
        }

        /// <summary>
        /// Runs one parameterised statement on a file through a new connection and requires exactly
        /// one affected row, so an INSERT or UPDATE that misses its row fails the test.
        /// </summary>
        private static void Execute(string file, string sql, params (string Name, object Value)[] parameters)
        {
            using (var connection = new SqlCeConnection(string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), file)))
            {
                connection.Open();
                var command = new SqlCeCommand(sql, connection);
                foreach (var (name, value) in parameters)
                {
                    command.Parameters.AddWithValue(name, value);
                }
                Assert.Equal(1, command.ExecuteNonQuery());
            }
        }
    }
}
