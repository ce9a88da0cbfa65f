namespace BravoMex.PV.Main.MVVM.Models
{
    /// <summary>
    /// Represents a model for importing PAN files.
    /// </summary>
    public class ImportPanFilesModel
    {
        /// <summary>
        /// The array reference is kept and returned as is, so changes made by the caller to its
        /// elements are visible through FileNames.
        /// </summary>
        private readonly string[] _fileNames;
        private readonly System.Collections.Generic.IEnumerable<BravoMex.PV.Models.DbUserIdEntry> _dbUserIdEntries;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportPanFilesModel"/> class.
        /// </summary>
        /// <param name="fileNames">The array of file names.</param>
        /// <param name="dbUserIdEntries">The collection of user ID entries.</param>
        public ImportPanFilesModel(string[] fileNames, System.Collections.Generic.IEnumerable<BravoMex.PV.Models.DbUserIdEntry> dbUserIdEntries)
        {
            // The entries are stored without being enumerated, so a lazy sequence is evaluated
            // each time a consumer iterates DbUserIdEntries.
            _dbUserIdEntries = dbUserIdEntries;
            _fileNames = fileNames;
        }

        /// <summary>
        /// Gets the array of file names.
        /// </summary>
        public string[] FileNames
        {
            get
            {
                return _fileNames;
            }
        }

        /// <summary>
        /// Gets the collection of user ID entries.
        /// </summary>
        public System.Collections.Generic.IEnumerable<BravoMex.PV.Models.DbUserIdEntry> DbUserIdEntries
        {
            get
            {
                return _dbUserIdEntries;
            }
        }
    }
}
