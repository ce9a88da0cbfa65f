/*
 * Announces a deleted entry, typed as TDbEntry here while the base keeps it as object.
 */
namespace BravoMex.Infrastructure.Messenger.Messages
{
    public class DbEntryDeletedMessage<TDbEntry> : DbEntrySavedOrDeletedMessage // Inherits.
    {
        public DbEntryDeletedMessage(TDbEntry dbEntry) : base(dbEntry) { }

        public TDbEntry DbEntry => (TDbEntry)DbEntryObject; // Inherits.
    }
}
