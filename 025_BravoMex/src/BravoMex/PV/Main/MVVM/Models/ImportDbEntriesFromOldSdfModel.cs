using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.MVVM.Models
{
	/// <summary>
	/// Holds the source file path and the entries found in it. Both are set once and never
	/// replaced.
	/// </summary>
	public class ImportDbEntriesFromOldSdfModel
	{
        #region Public properties

        /// <summary>
        /// The file the DB entries should be imported from.
        /// </summary>
		public string FilePath
        {
            get
            {
                return _filePath;
            }
        }
        protected readonly string _filePath;

        /// <summary>
        /// This is the list of available dbEntries in a different .SDF to select. 
        /// The user can choose to import one or many of those.
        /// </summary>
        public IEnumerable<DbUserIdEntry> DbUserIdEntries
        {
            get
            {
                return _dbUserIdEntries;
            }
        }
        /// <summary>
        /// The sequence is stored as passed. A lazy query would be re-evaluated on every
        /// enumeration.
        /// </summary>
        protected readonly IEnumerable<DbUserIdEntry> _dbUserIdEntries;

        #endregion

        #region Ctor

        /// <summary>
        /// Neither argument is checked, so a null list reaches the view unchanged.
        /// </summary>
        public ImportDbEntriesFromOldSdfModel(string filePath, IEnumerable<DbUserIdEntry> dbUserIdEntries)
        {
            _filePath = filePath;
            _dbUserIdEntries = dbUserIdEntries;
        }

        #endregion
    }
}
