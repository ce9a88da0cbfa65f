/*
 * Message announcing changed favorites, carrying a single TDbEntryType value exactly as given.
 */
using System;

namespace BravoMex.Infrastructure.Messenger.Messages
{
    public class DbFavoritesChangedMessage<TDbEntryType>
    {
        private readonly TDbEntryType _type;

        public DbFavoritesChangedMessage(TDbEntryType type)
        {
            _type = type;
        }

        public TDbEntryType Type => _type;
    }
}
