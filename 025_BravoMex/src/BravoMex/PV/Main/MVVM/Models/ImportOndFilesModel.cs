/*
 * Pairs the file names chosen for an import with the database user id entries. The array and the
 * sequence are stored as given, not copied, so a lazy sequence is enumerated again on each read.
 */
using System.Collections.Generic;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.MVVM.Models
{
    public class ImportOndFilesModel
    {
        private readonly string[] _fileNames;

        private readonly IEnumerable<DbUserIdEntry> _dbUserIdEntries;

        public ImportOndFilesModel(string[] fileNames, IEnumerable<DbUserIdEntry> dbUserIdEntries)
        {
            _dbUserIdEntries = dbUserIdEntries;
            _fileNames = fileNames;
        }

        public string[] FileNames => _fileNames;

        public IEnumerable<DbUserIdEntry> DbUserIdEntries => _dbUserIdEntries;
    }
}
