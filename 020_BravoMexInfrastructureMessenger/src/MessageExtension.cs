/*
 * Turns the messenger's one-way Send into a request/response call for views: it registers for the
 * reply, sends the request, unregisters and returns what arrived.
 */
using System;
using GalaSoft.MvvmLight.Messaging;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;

namespace BravoMex.Infrastructure.Messenger
{
    public static class MessageExtension
    {
        //External methods
        public static IView SendAndGetResponse(this IMessenger messenger, GetViewFromViewProviderMessage getViewMessage)
        {
            IView resultView = null;
            Action<ViewProviderResponseMessage> onResponse =
                (message) => 
                {
                    resultView = message.IView;
                };

            // The request object serves as recipient, so Unregister removes only this temporary
            // handler; it must be registered before Send because replies arrive during Send.
            messenger.Register<ViewProviderResponseMessage>(getViewMessage, onResponse);

            messenger.Send(getViewMessage);

            messenger.Unregister<ViewProviderResponseMessage>(getViewMessage, onResponse);

            // Null when no provider answered; if several answered, the last reply wins.
            return resultView;
        }
    }
}
