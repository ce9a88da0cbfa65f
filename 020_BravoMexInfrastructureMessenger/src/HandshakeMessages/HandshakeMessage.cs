/*
 * Plain handshake request from a child view. The parent accepts by calling AcceptHandshake, which
 * passes its window context token to the child's callback.
 */
using System;

namespace BravoMex.Infrastructure.Messenger.HandshakeMessages
{
    public class HandshakeMessage : HandshakeMessageBase
    {
        private readonly Action<object> _handshakeAcceptedCallback;

        public HandshakeMessage(Guid senderToken, HandshakePackage handshakePackage, Action<object> handshakeAcceptedCallback) : base(senderToken, handshakePackage)
        {
            // A null callback fails here rather than later when the parent accepts.
            _handshakeAcceptedCallback = handshakeAcceptedCallback ?? throw new ArgumentNullException($"{nameof(handshakeAcceptedCallback)} darf nicht null sein.");
        }

        public void AcceptHandshake(object windowContextToken)
        {
            _handshakeAcceptedCallback(windowContextToken);
        }
    }
}
