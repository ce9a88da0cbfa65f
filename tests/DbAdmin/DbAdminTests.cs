/*
 * Tests a database administration command line tool against embedded Firebird databases created
 * fresh in a per-test temporary folder. Each test builds databases with CreateDatabase, from
 * either the schema script beside the test binaries or a script it passes in, and fills them
 * through Write. It then runs DbAdminActions with parsed argument arrays and reads the outcome
 * back through FbDatabase or the raw SQL in Names. The folder is created in the constructor and
 * deleted recursively in Dispose, so databases and transfer files never outlive their test. The
 * options theory needs no database at all.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BravoMex.Thermie.DbAdmin;
using FirebirdSql.Data.FirebirdClient;
using QuareTix.GeoTSol.Database;
using Xunit;

namespace BravoMex.PV.Tests.DbAdmin
{
    /// <summary>
    /// Covers export, import, replace, migration and argument parsing of the tool, each test on its
    /// own databases.
    /// </summary>
    public class DbAdminTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so the Guid gives each test a separate folder
        /// and parallel or repeated runs cannot see each other's files.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "dbadmin-" + Guid.NewGuid().ToString("N"));

        public DbAdminTests()
        {
            Directory.CreateDirectory(_folder);
        }

        /// <summary>
        /// The recursive delete also removes transfer files the tool leaves behind, such as the one
        /// kept after a failed import.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Only the collector is user defined, so exactly one product may cross; Single fails if
        /// the tank leaks through or nothing arrives.
        /// </summary>
        [Fact]
        public void ExportThenImport_CarriesTheUserDefinedProductsToAnotherDatabase()
        {
            string source = CreateDatabase("source.fdb");
            string target = CreateDatabase("target.fdb");
            // Modified carries seconds, so the round trip must keep the timestamp to the second to
            // pass the tuple comparison.
            var collector = new Product { Id = Guid.NewGuid(), ProductType = 1, Manufacturer = "Acme", Name = "Flat collector", UserDefined = true, Data = "Area=2.5", Modified = new DateTime(2024, 5, 6, 7, 8, 9) };
            var tank = new Product { Id = Guid.NewGuid(), ProductType = 2, Name = "System tank", UserDefined = false };
            Write(source, collector, tank);

            // The export is given a path without extension; the import reads the same path with
            // ".tcomp", which is where the export writes it.
            string file = Path.Combine(_folder, "products");
            new DbAdminActions(new DbAdminOptions(new[] { "-d", source, "-e", file })).Run();
            new DbAdminActions(new DbAdminOptions(new[] { "-d", target, "-i", file + ".tcomp" })).Run();

            var database = new FbDatabase();
            database.Connect(string.Empty, target);
            Product imported = database.GetUserDefinedProducts().Single();
            database.Disconnect();
            // Comparing one tuple checks every carried field in a single assertion, including
            // Manufacturer and Data, which the tank leaves unset.
            Assert.Equal((collector.Id, collector.ProductType, collector.Manufacturer, collector.Name, collector.Data, collector.Modified),
                (imported.Id, imported.ProductType, imported.Manufacturer, imported.Name, imported.Data, imported.Modified));
        }

        /// <summary>
        /// "-d target -r source": the target becomes a copy of the source, with the target's user
        /// defined products carried over; its own other products go, and the transfer file is removed.
        /// </summary>
        [Fact]
        public void Replace_KeepsTheUserDefinedProductsOfTheReplacedDatabase()
        {
            string target = CreateDatabase("target.fdb");
            string source = CreateDatabase("source.fdb");
            Write(target, new Product { Id = Guid.NewGuid(), ProductType = 1, Name = "My collector", UserDefined = true },
                new Product { Id = Guid.NewGuid(), ProductType = 1, Name = "Old collector" });
            Write(source, new Product { Id = Guid.NewGuid(), ProductType = 1, Name = "New collector" });

            new DbAdminActions(new DbAdminOptions(new[] { "-d", target, "-r", source })).Run();

            // Names sorts by NAME, so the expected array is alphabetical: the kept user defined
            // product plus the source's product, with "Old collector" gone.
            Assert.Equal(new[] { "My collector", "New collector" }, Names(target));
            Assert.Equal(new[] { "New collector" }, Names(source));
            // Only the two databases remain in the folder, which shows the transfer file written
            // during the replace was removed after success.
            Assert.Equal(new[] { "source.fdb", "target.fdb" }, Directory.GetFiles(_folder).Select(Path.GetFileName).OrderBy(n => n));
        }

        /// <summary>
        /// A replace whose user defined products cannot be exported (their data holds a control
        /// character that XML cannot carry) leaves the target database as it was.
        /// </summary>
        [Fact]
        public void Replace_KeepsTheTargetWhenItsUserDefinedProductsCannotBeExported()
        {
            string target = CreateDatabase("target.fdb");
            string source = CreateDatabase("source.fdb");
            // "\f" is a form feed, a control character XML 1.0 cannot represent, so exporting this
            // product fails before the target is touched.
            Write(target, new Product { Id = Guid.NewGuid(), ProductType = 1, Name = "My collector", UserDefined = true, Data = "Note=a\fb" });
            Write(source, new Product { Id = Guid.NewGuid(), ProductType = 1, Name = "New collector" });

            new DbAdminActions(new DbAdminOptions(new[] { "-d", target, "-r", source })).Run();

            // The target still holds only its own product and not "New collector", so the replace
            // stopped before copying the source.
            Assert.Equal(new[] { "My collector" }, Names(target));
        }

        /// <summary>
        /// A replace by a database of version 1 (its products have no MODIFIED column), into which
        /// the user defined products cannot be imported, keeps the transfer file that holds them.
        /// </summary>
        [Fact]
        public void Replace_KeepsTheTransferFileWhenTheImportFails()
        {
            string target = CreateDatabase("target.fdb");
            // This script builds a version 1 schema with no MODIFIED column, so importing the
            // exported products into the copied target fails.
            string source = CreateDatabase("source.fdb",
                "CREATE TABLE DBVERSION (VERSION INTEGER NOT NULL PRIMARY KEY, DESCRIPTION VARCHAR(255), INTRODUCEDBY VARCHAR(100));\n" +
                "CREATE TABLE PRODUCTS (ID CHAR(36) NOT NULL PRIMARY KEY, PRODUCTTYPE INTEGER NOT NULL, MANUFACTURER VARCHAR(100), NAME VARCHAR(255) NOT NULL, USERDEFINED SMALLINT DEFAULT 0 NOT NULL, DATA BLOB SUB_TYPE TEXT);\n" +
                "INSERT INTO DBVERSION (VERSION, DESCRIPTION, INTRODUCEDBY) VALUES (1, 'Products', 'Database Administration 1.0');\n" +
                "COMMIT;");
            Write(target, new Product { Id = Guid.NewGuid(), ProductType = 1, Name = "My collector", UserDefined = true });

            new DbAdminActions(new DbAdminOptions(new[] { "-d", target, "-r", source })).Run();

            // The target is now the empty version 1 copy, and the failed import left no products
            // in it.
            Assert.Empty(Names(target));
            // The transfer file keeps the fixed name userdefinedproducts.tcomp in the target's
            // folder and still holds the product, so the data can be recovered.
            Assert.Contains("My collector", File.ReadAllText(Path.Combine(_folder, "userdefinedproducts.tcomp")));
        }

        /// <summary>
        /// 008: a database that is not there is refused before any connection; an import file that
        /// is no XML, a foreign XML file, and a product file with one product the database refuses
        /// (no name) import nothing: every product of a file lands, or none does.
        /// </summary>
        [Fact]
        public void DbAdmin_RefusesAMissingDatabase_AndABadImportFileImportsNothing()
        {
            string missing = Path.Combine(_folder, "missing.fdb");
            // "-v" on a path that does not exist must not create a file, which connecting to an
            // embedded database could otherwise do.
            new DbAdminActions(new DbAdminOptions(new[] { "-d", missing, "-v" })).Run();
            Assert.False(File.Exists(missing));

            string database = CreateDatabase("target.fdb");
            string notXml = WriteFile("notxml.tcomp", "products");
            string foreign = WriteFile("foreign.tcomp", "<Other><Product Id=\"" + Guid.NewGuid() + "\" ProductType=\"1\" Name=\"A\" /></Other>");
            // The second product has no Name, so the file is well formed but holds one product the
            // database refuses.
            string halfBad = WriteFile("halfbad.tcomp", "<TComp Version=\"1\"><Product Id=\"" + Guid.NewGuid() + "\" ProductType=\"1\" Name=\"A\" />" +
                "<Product Id=\"" + Guid.NewGuid() + "\" ProductType=\"1\" /></TComp>");
            // All three files go into the same database, so the single empty check afterwards
            // proves none of them added a product, not even the valid first product of the
            // half-bad file.
            foreach (string file in new[] { notXml, foreign, halfBad })
            {
                new DbAdminActions(new DbAdminOptions(new[] { "-d", database, "-i", file })).Run();
            }

            Assert.Empty(Names(database));
        }

        /// <summary>
        /// 008 "-m": a database of version 1 (its products have no MODIFIED column) gets the
        /// conversion to version 2, after which its products export; a second run changes nothing.
        /// </summary>
        [Fact]
        public void DbAdmin_MigratesAnOldDatabaseOnce()
        {
            string database = CreateDatabase("old.fdb",
                "CREATE TABLE DBVERSION (VERSION INTEGER NOT NULL PRIMARY KEY, DESCRIPTION VARCHAR(255), INTRODUCEDBY VARCHAR(100));\n" +
                "CREATE TABLE PRODUCTS (ID CHAR(36) NOT NULL PRIMARY KEY, PRODUCTTYPE INTEGER NOT NULL, MANUFACTURER VARCHAR(100), NAME VARCHAR(255) NOT NULL, USERDEFINED SMALLINT DEFAULT 0 NOT NULL, DATA BLOB SUB_TYPE TEXT);\n" +
                "INSERT INTO DBVERSION (VERSION, DESCRIPTION, INTRODUCEDBY) VALUES (1, 'Products', 'Database Administration 1.0');\n" +
                "INSERT INTO PRODUCTS (ID, PRODUCTTYPE, NAME, USERDEFINED) VALUES ('" + Guid.NewGuid() + "', 1, 'My collector', 1);\n" +
                "COMMIT;");

            // Running the migration twice checks that a database already at version 2 is left
            // unchanged and does not fail.
            new DbAdminActions(new DbAdminOptions(new[] { "-d", database, "-m" })).Run();
            new DbAdminActions(new DbAdminOptions(new[] { "-d", database, "-m" })).Run();

            var fb = new FbDatabase();
            fb.Connect(string.Empty, database);
            try
            {
                Assert.Equal(2, fb.GetVersion().Version);
                Assert.Equal("My collector", fb.GetUserDefinedProducts().Single().Name);
            }
            finally
            {
                fb.Disconnect();
            }
        }

        /// <summary>
        /// A value flag at the end of the arguments stops parsing but keeps what was read before
        /// it: "-d a.fdb -e" sets the database yet leaves the action Unknown, and "-m -d" keeps
        /// MigrateDatabase with no database.
        /// </summary>
        [Theory]
        [InlineData(new[] { "-d", "a.fdb", "-e" }, "Unknown", "a.fdb", "")]
        [InlineData(new[] { "-m", "-d" }, "MigrateDatabase", "", "")]
        [InlineData(new[] { "-v", "-i" }, "ShowVersion", "", "")]
        public void Options_AValueFlagWithoutItsValueEndsParsing(string[] args, string action, string database, string file)
        {
            var options = new DbAdminOptions(args);

            Assert.Equal((action, database, file), (options.WantedAction.ToString(), options.TargetDatabase, options.ExportFile));
        }

        private string CreateDatabase(string name, string script = null)
        {
            string path = Path.Combine(_folder, name);
            // The database is created on the embedded server through the named Linux client
            // library before the schema is run, so each path starts as an empty file.
            FbConnection.CreateDatabase(new FbConnectionStringBuilder
            {
                Database = path,
                ServerType = FbServerType.Embedded,
                UserID = "SYSDBA",
                Charset = "UTF8",
                ClientLibrary = "libfbclient.so.2",
            }.ToString());
            var database = new FbDatabase();
            database.Connect(string.Empty, path);
            string schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "GeoTSol.sql");
            // Without a script the shipped schema file is run, giving the current layout; tests
            // pass their own script to get an older version.
            database.ExecuteScript(script ?? File.ReadAllText(schema), null);
            database.Disconnect();
            return path;
        }

        private string WriteFile(string name, string text)
        {
            string path = Path.Combine(_folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Saves through the same repository the program uses and disconnects, so the tool opens
        /// the database on its own connection.
        /// </summary>
        private static void Write(string path, params Product[] products)
        {
            var database = new FbDatabase();
            database.Connect(string.Empty, path);
            new FbRepository(database).Save(products);
            database.Disconnect();
        }

        /// <summary>
        /// Reads names with plain SQL rather than the repository, so it lists every product, user
        /// defined or not, sorted by name for stable comparisons.
        /// </summary>
        private static string[] Names(string path)
        {
            var database = new FbDatabase();
            database.Connect(string.Empty, path);
            var names = new List<string>();
            using (var command = new FbCommand("SELECT NAME FROM PRODUCTS ORDER BY NAME", database.Connection))
            using (FbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    names.Add(reader.GetString(0));
                }
            }
            database.Disconnect();
            return names.ToArray();
        }
    }
}
