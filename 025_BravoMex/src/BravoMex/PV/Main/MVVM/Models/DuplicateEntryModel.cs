/*
 * Pairs an entry about to be saved with the entry already held in the database, so a caller
 * receives both in one object. Both references are fixed in the constructor and exposed through
 * getter-only properties.
 */
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.MVVM.Models
{
    public class DuplicateEntryModel
    {
        private readonly DbEntry _dbEntryToSave;
        private readonly DbEntry _dbEntryInDatabase;

        public DuplicateEntryModel(DbEntry dbEntryToSave, DbEntry dbEntryInDatabase)
        {
            _dbEntryToSave = dbEntryToSave;
            _dbEntryInDatabase = dbEntryInDatabase;
        }

        public DbEntry DbEntryToSave => _dbEntryToSave;

        public DbEntry DbEntryInDatabase => _dbEntryInDatabase;
    }
}
