/*
 * Command-line administration for a database file: it checks that a target database path was given
 * and exists, opens one connection to it, and dispatches the parsed action to help, version,
 * migration, product export or import, or database replacement. The connection is held in one
 * field that every action method reads, so Run must connect before any of them is called. Export
 * and import each build a fresh repository and import/export helper on that connection and
 * exchange user defined products as a .tcomp file. Replacement chains migration, export, file
 * swap, reconnect and import in that order.
 */
using System;
using System.IO;
using System.Linq;
using QuareTix.GeoTSol.Database;
using QuareTix.GeoTSol.Database.Conversion;

namespace BravoMex.Thermie.DbAdmin
{
    internal class DbAdminActions
    {
        /// <summary>
        /// Parsed command-line values, read-only after construction and the source of every path
        /// used below.
        /// </summary>
        private readonly DbAdminOptions _options;
        /// <summary>
        /// Set in Run before any action runs; ReplaceDatabase disconnects it and reconnects it to a
        /// different file, so later calls see the swapped database.
        /// </summary>
        private IDatabaseConversion _database;
        private const string VERSION = "2.0";

        public DbAdminActions(DbAdminOptions options)
        {
            _options = options;
        }

        public void Run()
        {
            Console.WriteLine("T*SOL Database Administration, Version " + VERSION);
            Console.WriteLine("(C) 2025 Contoso Labs GmbH");
            Console.WriteLine();

            // This check comes before the action is looked at, so "-h" given without "-d" also
            // lands here and prints help through this branch.
            if (string.IsNullOrWhiteSpace(_options.TargetDatabase))
            {
                Console.WriteLine("No database given. Use -d DATABASE.");
                Console.WriteLine();
                ShowHelpText();
                return;
            }

            if (!File.Exists(_options.TargetDatabase))
            {
                Console.WriteLine("Database not found: " + _options.TargetDatabase);
                return;
            }

            // Connecting happens before the switch, so every action, help and Unknown included,
            // needs an existing target file and opens a connection.
            _database = new FbDatabase();
            InitTargetDatabase();

            switch (_options.WantedAction)
            {
                case DbAction.Unknown:
                    Console.WriteLine("Invalid usage, try one of the following...");
                    Console.WriteLine();
                    ShowHelpText();
                    break;
                case DbAction.ShowHelp:
                    ShowHelpText();
                    break;
                case DbAction.ShowVersion:
                    ShowVersionInfo();
                    break;
                case DbAction.ExportUserProducts:
                    // Import and export share the ExportFile option; the parser fills it from
                    // either -e or -i.
                    if(string.IsNullOrWhiteSpace(_options.ExportFile))
                    {
                        Console.WriteLine("No export filename given. Use -e FULLPATH.");
                        Console.WriteLine();
                        ShowHelpText();
                        return;
                    }
                    ExportUserDefinedProducts(_options.ExportFile);
                    break;
                case DbAction.ImportUnserProducts:
                    if (string.IsNullOrWhiteSpace(_options.ExportFile))
                    {
                        Console.WriteLine("No import filename given. Use -i FULLPATH.");
                        Console.WriteLine();
                        ShowHelpText();
                        return;
                    }
                    if (!File.Exists(_options.ExportFile))
                    {
                        Console.WriteLine("Import file not found: " + _options.ExportFile);
                        Console.WriteLine();
                        return;
                    }
                    ImportUserDefinedProducts(_options.ExportFile);
                    break;
                case DbAction.MigrateDatabase:
                    MigrateDatabase();
                    break;
                case DbAction.ReplaceDatabase:
                    if (string.IsNullOrWhiteSpace(_options.SourceDatabase))
                    {
                        Console.WriteLine("No source database given. Use -r FULLPATH.");
                        Console.WriteLine();
                        ShowHelpText();
                        return;
                    }
                    if (!File.Exists(_options.SourceDatabase))
                    {
                        Console.WriteLine("Source database not found: " + _options.SourceDatabase);
                        Console.WriteLine();
                        return;
                    }
                    ReplaceDatabase();
                    break;
            }
            // Runs only for cases that end in break; the validation branches above return before
            // reaching it.
            _database.Disconnect();
        }

        /// <summary>
        /// Migrates the target first so the export reads a schema the converter knows, then swaps
        /// the file and reimports. The transfer file sits beside the target database and is deleted
        /// at the end once its import succeeded; a failed import keeps it. If the export fails, the
        /// target is kept as it is and nothing is replaced.
        /// </summary>
        private void ReplaceDatabase()
        {
            MigrateDatabase();
            // This fixed name already ends in .tcomp, so ExportUserDefinedProducts keeps it
            // unchanged and the import below reads the same path.
            string text = Path.Combine(Path.GetDirectoryName(_options.TargetDatabase), "userdefinedproducts.tcomp");
            if (!ExportUserDefinedProducts(text))
            {
                return;
            }
            // The connection is closed before the target file is deleted and overwritten, and
            // reopened on the copy afterwards.
            _database.Disconnect();
            // File.Copy without the overwrite flag throws if the destination exists, so the target
            // has to be removed first.
            File.Delete(_options.TargetDatabase);
            File.Copy(_options.SourceDatabase, _options.TargetDatabase);
            // Same empty first argument as InitTargetDatabase; the import now writes into the
            // copied source file, not the old target.
            _database.Connect(string.Empty, _options.TargetDatabase);
            if (ImportUserDefinedProducts(text))
            {
                File.Delete(text);
            }
        }

        private void MigrateDatabase()
        {
            // Hands the open connection to the converter; ReplaceDatabase runs this before
            // exporting.
            FbDatabaseConverter.Convert(_database);
        }

        private bool ImportUserDefinedProducts(string importFile)
        {
            // A new repository and import helper are built on the current connection for each
            // call, so after ReplaceDatabase reconnects, the import goes into the copied file. The
            // boolean result decides whether ReplaceDatabase deletes the transfer file.
            if (new FbImportExport(new FbRepository(_database)).ImportFromTCOMP(importFile))
            {
                Console.WriteLine("User defined products successfully imported.");
                return true;
            }
            else
            {
                Console.WriteLine("Error occurred during import of user defined products.");
                return false;
            }
        }

        private bool ExportUserDefinedProducts(string exportFile)
        {
            // Only a path with no extension gets one: "C:\exp\prods" becomes "C:\exp\prods.tcomp",
            // while "prods.xml" is kept as given.
            if (!Path.HasExtension(exportFile))
            {
                exportFile = Path.ChangeExtension(exportFile, ".tcomp");
            }
            // A leftover file at that path is removed, so the export starts with no file there.
            if (File.Exists(exportFile))
            {
                File.Delete(exportFile);
            }
            var userDefinedProducts = _database.GetUserDefinedProducts();
            if (new FbImportExport(new FbRepository(_database)).ExportToTCOMP(userDefinedProducts, exportFile))
            {
                // Count() runs after the export call, over the same sequence the export received.
                Console.WriteLine($"{userDefinedProducts.Count()} user defined products exported.");
                return true;
            }
            else
            {
                Console.WriteLine("Error occurred during export of user defined products.");
                return false;
            }
        }

        private void InitTargetDatabase()
        {
            _database.Connect(string.Empty, _options.TargetDatabase);
        }

        private void ShowHelpText()
        {
            Console.WriteLine("usage: dbadmin.exe -d DATABASE [-m] [-h | -v | -e FILENAME | -i FILENAME | -r FILENAME]");
            Console.WriteLine();
            Console.WriteLine("   -h, --help      Show this help text.");
            Console.WriteLine();
            Console.WriteLine("Operations");
            Console.WriteLine("   -e, --exportuserproducts    Export all user defined products.");
            Console.WriteLine("      FILENAME                 Full path of the export file (.tcomp).");
            Console.WriteLine("   -i, --importuserproducts    Import user defined products.");
            Console.WriteLine("      FILENAME                 Full path of the input file (.tcomp).");
            Console.WriteLine("   -r, --replace               Replace database from -d with this one with user defined products transferred.");
            Console.WriteLine("      FILENAME                 Full path of the input file (.tcomp).");
            Console.WriteLine("   -m, --migrate               Migrate database to current version.");
            Console.WriteLine("   -v, --version               Show the database version.");
            Console.WriteLine();
            Console.WriteLine("Parameters");
            Console.WriteLine("   -d, --database          Target database.");
            Console.WriteLine("      DATABASE             Full path of the database.");
        }

        private void ShowVersionInfo()
        {
            // Reads the version record over the open connection, so it reports the file given with
            // -d.
            FbDatabaseVersion version = _database.GetVersion();
            Console.WriteLine($"Database version: {version.Version}");
            Console.WriteLine("         description: " + version.Description);
            Console.WriteLine("         introduced by: " + version.IntroducedBy);
        }
    }
}
