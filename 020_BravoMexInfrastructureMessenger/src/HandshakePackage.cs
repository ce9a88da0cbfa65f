/*
 * Links a parent and a child view over the messenger, using a PublicViewId as the message token.
 * The parent calls RegisterForHandshakeWithChild to receive handshake messages sent under that
 * token that carry this exact package. The child calls a DoHandShakeWithParent overload, which
 * sends a handshake message and then reads what the parent's handler supplied. MVVM Light's Send
 * delivers synchronously, so the parent must already be registered and must accept inside its
 * handler.
 */
using System;
using BravoMex.Infrastructure.Messenger.HandshakeMessages;
using GalaSoft.MvvmLight.Messaging;
using BravoMex.Infrastructure.Messenger.Tokens;

namespace BravoMex.Infrastructure.Messenger
{
    public class HandshakePackage
    {
        private readonly IMessenger _messenger;

        public PublicViewId PublicViewId { get; set; }

        /// <summary>
        /// HandshakePackageDictionary uses this to choose the newest package for a PublicViewId.
        /// </summary>
        public DateTime TimeStamp { get; }

        public Guid Id { get; }

        public HandshakePackage(IMessenger messenger, PublicViewId publicViewId)
        {
            _messenger = messenger;
            PublicViewId = publicViewId;
            TimeStamp = DateTime.Now;
            Id = Guid.NewGuid();
        }

        private Action<HandshakeMessageBase> _onIncomingHandshakeMessage;

        public void RegisterForHandshakeWithChild(Action<HandshakeMessageBase> onIncomingHandshakeMessage)
        {
            // Only one handler is kept; a second call replaces the stored one.
            _onIncomingHandshakeMessage = onIncomingHandshakeMessage;
            // With receiveDerivedMessagesToo set to true, both HandshakeMessage and
            // HandshakeAndGetModelMessage reach OnIncomingHandshakeMessage.
            _messenger.Register<HandshakeMessageBase>(this, PublicViewId, true, OnIncomingHandshakeMessage, false);
        }

        private void OnIncomingHandshakeMessage<T>(T message) where T: HandshakeMessageBase
        {
            // The check compares references, so another package registered under the same
            // PublicViewId ignores messages meant for this one.
            if (message.HandshakePackage != this) { return; } // Nicht für mich bestimmt.
            _onIncomingHandshakeMessage(message);
        }

        public void DoHandShakeWithParent(Guid childToken, out object providedWindowContextToken)
        {
            // Captured by the lambda and stays null unless the parent's handler calls
            // AcceptHandshake while Send is running.
            object windowContextToken = null;

            Action<object> acceptHandshake = (handshakeWindowContextToken) =>
            {
                windowContextToken = handshakeWindowContextToken;
            };

            _messenger.Send(new HandshakeMessage(childToken, this, acceptHandshake), PublicViewId);

            // Read directly after Send, which works only because delivery is synchronous; an
            // acceptance made later never reaches the out parameter.
            providedWindowContextToken = windowContextToken;

            // Null means no parent accepted, or one accepted with a null token; either way the
            // handshake fails.
            if(providedWindowContextToken == null)
            {
                throw new Exception($"Der Handshake vom Eltern-Dialogfenster wurde nicht erfüllt.");
            }
        }

        public void DoHandShakeWithParent<TModel>(Guid childToken, out object providedWindowContextToken, out TModel providedModel)
        {
            object windowContextToken = null;
            TModel model = default(TModel);

            Action<object, TModel> acceptHandshake = (handshakeWindowContextToken, handshakeModel) =>
            {
                windowContextToken = handshakeWindowContextToken;
                model = handshakeModel;
            };

            // Same synchronous flow as the other overload, but the parent's acceptance also fills
            // model.
            _messenger.Send(new HandshakeAndGetModelMessage<TModel>(childToken, this, acceptHandshake), PublicViewId);

            providedWindowContextToken = windowContextToken;
            providedModel = model;

            if (providedWindowContextToken == null)
            {
                throw new Exception($"Der Handshake vom Eltern-Dialogfenster wurde nicht erfüllt.");
            }
            else if (providedModel == null)
            {
                throw new Exception($"Der Handshake vom Eltern-Dialogfenster wurde erfüllt, aber es wurde kein Model zurückgegeben.");
            }
        }
    }
}
