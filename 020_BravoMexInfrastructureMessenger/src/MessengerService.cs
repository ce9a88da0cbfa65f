/*
 * Lazily creates one application-wide MVVM Light messenger on first access and returns that same
 * instance from then on.
 */
using GalaSoft.MvvmLight.Messaging;

namespace BravoMex.Infrastructure.Messenger
{
    public static class MessengerService
    {
        private static object _lock = new object();
        private static IMessenger _applicationMessenger;
        public static IMessenger ApplicationMessenger
        {
            get
            {
                // The lock makes concurrent first reads create only a single instance.
                lock (_lock) { return _applicationMessenger ?? (_applicationMessenger = new GalaSoft.MvvmLight.Messaging.Messenger()); }
            }
        }
    }
}
