using GalaSoft.MvvmLight.Messaging;
using BravoMex.Infrastructure.Messenger;

namespace BravoMex.PV.Desktop
{
    /// <summary>Base view provider.</summary>
    public abstract class ViewProviderBase
    {
        /// <summary>
        /// The shared application messenger; every provider sends and receives on the same
        /// instance.
        /// </summary>
        private readonly IMessenger _messenger;
        /// <summary>
        /// Messenger for the messages send between model and view.
        /// </summary>
        protected IMessenger Messenger => _messenger;

        /// <summary>
        /// Protected constructor, so the class can't be instantiated.
        /// </summary>    
        protected ViewProviderBase()
        {
            _messenger = MessengerService.ApplicationMessenger;
        }
    }
}
