/*
 * Lets a logical child find the package that the dictionary reports as latest for a public view id
 * and shake hands with that package's parent. The child identifies itself by the private view id
 * given at construction.
 */
using GalaSoft.MvvmLight.Messaging;
using System;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Tokens;

namespace BravoMex.PV.Main.MVVM
{
    public class HandshakeHelperForLogicalClients : HandshakeHelper
    {
        private readonly Guid _privateViewId;

        public HandshakeHelperForLogicalClients(IMessenger messenger, Guid privateViewId)
            : base(messenger)
        {
            _privateViewId = privateViewId;
        }

        public object DoHandshakeWithLogicalParentAndRequestModel<TModel>(PublicViewId publicViewId, out TModel model)
        {
            var hsPackage = HandshakePackages.GetLatestHandshakePackage(publicViewId);

            // The package fills both out parameters: logicalParent is returned to the caller, and
            // in the generic overload the parent's TModel is written to model.
            hsPackage.DoHandShakeWithParent<TModel>(_privateViewId, out object logicalParent, out model);
            return logicalParent;
        }

        public object DoHandshakeWithLogicalParent(PublicViewId publicViewId)
        {
            var hsPackage = HandshakePackages.GetLatestHandshakePackage(publicViewId);

            hsPackage.DoHandShakeWithParent(_privateViewId, out object logicalParent);
            return logicalParent;
        }
    }
}
