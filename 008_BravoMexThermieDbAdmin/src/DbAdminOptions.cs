/*
 * Turns the command-line arguments into one chosen action plus the target, source and
 * transfer-file paths that DbAdminActions reads. Arguments are scanned left to right, so a later
 * action flag replaces an earlier one, while paths set along the way are kept.
 */
namespace BravoMex.Thermie.DbAdmin
{
    /// <summary>
    /// Unknown is the first member and so the default of WantedAction when no action flag appears,
    /// which Run reports as invalid usage.
    /// </summary>
    internal enum DbAction
    {
        Unknown,
        ShowHelp,
        ShowVersion,
        ExportUserProducts,
        ImportUnserProducts,
        MigrateDatabase,
        ReplaceDatabase
    }

    internal class DbAdminOptions
    {
        public DbAction WantedAction { get; }

        public string TargetDatabase { get; } = string.Empty;

        public string SourceDatabase { get; } = string.Empty;

        /// <summary>
        /// Holds the file for both export (-e) and import (-i); whichever of the two comes last
        /// sets it.
        /// </summary>
        public string ExportFile { get; } = string.Empty;

        public DbAdminOptions(string[] args)
        {
            int i = 0;
            while (i < args.Length)
            {
                // Only the flag is trimmed, not the value after it, and any argument that matches
                // no case is skipped without notice.
                switch (args[i++].Trim())
                {
                    case "-h":
                    case "--help":
                        WantedAction = DbAction.ShowHelp;
                        break;
                    case "-v":
                    case "--version":
                        WantedAction = DbAction.ShowVersion;
                        break;
                    case "-d":
                    case "--database":
                        // A value flag at the very end stops parsing: for "-d" alone
                        // TargetDatabase stays empty and Run prints the no-database message.
                        if (i == args.Length)
                        {
                            return;
                        }
                        TargetDatabase = args[i++];
                        break;
                    case "-e":
                    case "-exportuserproducts":
                    case "--exportuserproducts":
                        if (i == args.Length)
                        {
                            return;
                        }
                        ExportFile = args[i++];
                        WantedAction = DbAction.ExportUserProducts;
                        break;
                    case "-i":
                    case "-importuserproducts":
                    case "--importuserproducts":
                        if (i == args.Length)
                        {
                            return;
                        }
                        ExportFile = args[i++];
                        WantedAction = DbAction.ImportUnserProducts;
                        break;
                    case "-r":
                    case "-replace":
                    case "--replace":
                        if (i == args.Length)
                        {
                            return;
                        }
                        SourceDatabase = args[i++];
                        WantedAction = DbAction.ReplaceDatabase;
                        break;
                    case "-m":
                    case "-migrate":
                    case "--migrate":
                        // Takes no value; in "-d db.fdb -e out -m" this last flag wins and
                        // ExportFile stays "out".
                        WantedAction = DbAction.MigrateDatabase;
                        break;
                }
            }
        }
    }
}
