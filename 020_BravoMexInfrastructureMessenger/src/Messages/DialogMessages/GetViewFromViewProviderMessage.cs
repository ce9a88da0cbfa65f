/*
 * Asks a view provider for a view by PublicViewId, passing the owner window handle; the generic
 * subclass also carries a model. SendAndGetResponse uses the message instance as the recipient for
 * the matching ViewProviderResponseMessage.
 */
using System;
using BravoMex.Infrastructure.Messenger.Tokens;

namespace BravoMex.Infrastructure.Messenger.Messages.DialogMessages
{
    public class GetViewFromViewProviderMessage
    {
        private readonly PublicViewId _publicViewId;
        private readonly IntPtr _ownerViewHandle;

        public GetViewFromViewProviderMessage(PublicViewId publicViewId, IntPtr ownerViewHandle)
        {
            _publicViewId = publicViewId;
            _ownerViewHandle = ownerViewHandle;
        }

        /// <summary>
        /// Returns the PublicViewId passed in as publicViewId, despite the different name.
        /// </summary>
        public PublicViewId PublicWindowId => _publicViewId;

        public IntPtr OwnerViewHandle => _ownerViewHandle;
    }

    public class GetViewFromViewProviderMessage<TModel> : GetViewFromViewProviderMessage
    {
        private readonly TModel _model;

        /// <summary>
        /// The model and handle are stored unchanged, and null or IntPtr.Zero are not rejected.
        /// </summary>
        public GetViewFromViewProviderMessage(PublicViewId publicViewId, TModel model, IntPtr ownerViewHandle) : base(publicViewId, ownerViewHandle)
        {
            _model = model;
        }

        public TModel Model => _model;
    }
}
