/*
 * Handshake request from a child that also asks the parent for a model. The parent answers by
 * calling AcceptHandshake, which passes the window context token and model to the child's
 * callback.
 */
using System;

namespace BravoMex.Infrastructure.Messenger.HandshakeMessages
{
    public class HandshakeAndGetModelMessage<TModel> : HandshakeMessageBase
    {
        private readonly Action<object, TModel> _handshakeAcceptedCallback;

        public HandshakeAndGetModelMessage(Guid senderToken, HandshakePackage handshakePackage, Action<object, TModel> handshakeAcceptedCallback) : base(senderToken, handshakePackage)
        {
            // A null callback fails at construction, so AcceptHandshake can call it without a
            // check.
            _handshakeAcceptedCallback = handshakeAcceptedCallback ?? throw new ArgumentNullException($"{nameof(handshakeAcceptedCallback)} darf nicht null sein.");
        }

        public void AcceptHandshake(object windowContextToken, TModel model)
        {
            _handshakeAcceptedCallback(windowContextToken, model);
        }
    }
}
