/*
 * Base for the handshake helpers: it holds the messenger and the shared handshake package
 * dictionary, read from DataStorageService at construction, so that all subclasses work on the
 * same store.
 */
using GalaSoft.MvvmLight.Messaging;
using BravoMex.Infrastructure.DataStorage;
using BravoMex.Infrastructure.Messenger;

namespace BravoMex.PV.Main.MVVM
{
    public abstract class HandshakeHelper
    {
        protected readonly IMessenger Messenger;
        protected readonly HandshakePackageDictionary HandshakePackages;

        protected HandshakeHelper(IMessenger messenger)
        {
            Messenger = messenger;
            HandshakePackages = DataStorageService.DataStorage.HandshakePackages;
        }
    }
}
