/*
 * Untyped common base of the saved and deleted messages, holding the entry as an object.
 */
namespace BravoMex.Infrastructure.Messenger.Messages
{
    public class DbEntrySavedOrDeletedMessage
    {
        private readonly object _dbEntry;

        public DbEntrySavedOrDeletedMessage(object dbEntryObject)
        {
            _dbEntry = dbEntryObject;
        }

        public object DbEntryObject => _dbEntry;
    }
}
