/*
 * Lets a logical parent offer a handshake under a public view id. It builds a package, registers a
 * callback on it and adds it to the shared dictionary. When a child shakes hands, the package
 * carried by the message is removed and the message is passed to the caller's handler.
 */
using GalaSoft.MvvmLight.Messaging;
using System;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.HandshakeMessages;
using BravoMex.Infrastructure.Messenger.Tokens;

namespace BravoMex.PV.Main.MVVM
{
    public class HandshakeHelperForLogicalParents : HandshakeHelper
    {
        public HandshakeHelperForLogicalParents(IMessenger messenger)
            : base(messenger)
        {            
        }

        public void RegisterForHandshakeWithLogicalChild(PublicViewId publicViewId, Action<HandshakeMessage> onIncomingHandshake)
        {
            RegisterForHandshakeWithLogicalChildInternal(publicViewId, onIncomingHandshake);
        }

        public void RegisterForHandshakeWithLogicalChild<TModel>(PublicViewId publicViewId, Action<HandshakeAndGetModelMessage<TModel>> onIncomingHandshake)
        {
            RegisterForHandshakeWithLogicalChildInternal(publicViewId, onIncomingHandshake);
        }

        private void RegisterForHandshakeWithLogicalChildInternal<TMessage>(PublicViewId publicViewId, Action<TMessage> onIncomingHandshake) where TMessage : HandshakeMessageBase
        {
            // The null check runs before any package is created or stored.
            if (onIncomingHandshake == null) throw new ArgumentNullException(nameof(onIncomingHandshake));

            var package = new HandshakePackage(Messenger, publicViewId);

            package.RegisterForHandshakeWithChild(msg =>
            {
                // The package is taken out of the shared dictionary before the handler runs.
                HandshakePackages.Remove(publicViewId, msg.HandshakePackage);
                // The cast relies on the message's runtime type matching the overload used to
                // register; otherwise it throws InvalidCastException.
                onIncomingHandshake((TMessage)msg);
            });

            // The package is added only after its callback is registered.
            HandshakePackages.Add(publicViewId, package);
        }
    }
}
