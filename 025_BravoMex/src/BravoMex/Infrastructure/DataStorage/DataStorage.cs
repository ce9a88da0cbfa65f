using GalaSoft.MvvmLight;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Resources;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.Infrastructure.DataStorage
{
    /// <summary>
    /// Allows to share data among view models using queries.
    /// </summary>
    public class DataStorage : ViewModelBase
    {
        /// <summary>
        /// Gets the handshake packages.
        /// </summary>
        public HandshakePackageDictionary HandshakePackages;

        /// <summary>
        /// Initializes a new instance of the DataStorage class.
        /// </summary>
        public DataStorage()
        {
            HandshakePackages = new HandshakePackageDictionary();
            // Uses the application-wide messenger so messages reach all view models.
            MessengerInstance = MessengerService.ApplicationMessenger;
        }
    }
}
