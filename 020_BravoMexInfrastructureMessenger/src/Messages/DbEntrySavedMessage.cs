/*
 * Announces a saved entry, typed as TDbEntry here while the base keeps it as object.
 */
namespace BravoMex.Infrastructure.Messenger.Messages
{
    public class DbEntrySavedMessage<TDbEntry> : DbEntrySavedOrDeletedMessage // Inherits.
    {
        public DbEntrySavedMessage(TDbEntry dbEntry) : base(dbEntry) { }

        public TDbEntry DbEntry => (TDbEntry)DbEntryObject; // Inherits.
    }
}
