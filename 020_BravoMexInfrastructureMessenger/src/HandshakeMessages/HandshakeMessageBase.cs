/*
 * Common base of both handshake messages, holding the sending child's token and the package the
 * handshake belongs to. HandshakePackage registers for this base type and filters on the package
 * reference.
 */
using System;

namespace BravoMex.Infrastructure.Messenger.HandshakeMessages
{
    public class HandshakeMessageBase
    {
        private readonly HandshakePackage _handshakePackage;
        private readonly Guid _senderToken;

        public HandshakePackage HandshakePackage => _handshakePackage;

        public Guid SenderToken => _senderToken;

        public HandshakeMessageBase(Guid senderToken, HandshakePackage handshakePackage)
        {
            _handshakePackage = handshakePackage;
            _senderToken = senderToken;
        }
    }
}
