/*
 * View model base that keeps a typed model in sync through messenger model messages. It handshakes
 * itself, requests the initial model, then accepts refreshes sent either to its private view id or
 * to the whole window token. Subclasses react through OnModelUpdated.
 */
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Tokens;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class AlsavexViewModelBaseWithModel<TModel> : AlsavexViewModelBase
    {
        private TModel _model;

        public TModel Model
        {
            get => _model;

            set => Set(ref _model, value);
        }

        protected AlsavexViewModelBaseWithModel(PublicViewId publicViewId)
            : base(publicViewId, false)
        {
            // Registered on the private id before the handshake so that refreshes addressed to
            // this view alone are received from the start.
            MessengerInstance.Register<ModelMessage<TModel>>(this, PrivateViewId, OnModelRefreshed);
            if (!IsInDesignMode)
            {
                WindowContextToken = HandshakeHelper.DoHandshakeWithLogicalParentAndRequestModel<TModel>(publicViewId, out var model);
                Model = model;
            }

            MessengerInstance.Register<ModelMessage<TModel>>(this, WindowContextToken, OnModelRefreshed);
        }

        ~AlsavexViewModelBaseWithModel()
        {
        }

        /// <summary>
        /// The old model is captured before it is replaced, so OnModelUpdated can compare old and
        /// new. An empty property name tells bindings that all properties changed, unless the
        /// subclass clears RaiseGlobalPropertyChanged.
        /// </summary>
        private void OnModelRefreshed(ModelMessage<TModel> a)
        {
            var args = new OnModelUpdatedArgs(Model, true);

            Model = a.Model;

            OnModelUpdated(args);

            if (args.RaiseGlobalPropertyChanged)
            {
                PropertyChangedHandler?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(""));
            }
        }

        /// <summary>
        /// Called after Model has been replaced and before the global change notification.
        /// </summary>
        protected virtual void OnModelUpdated(OnModelUpdatedArgs args)
        {
        }

        public class OnModelUpdatedArgs
        {
            private readonly TModel _oldModel;

            private bool _raiseGlobalPropertyChanged;

            public OnModelUpdatedArgs(TModel oldModel, bool raiseGlobalPropertyChanged)
            {
                _oldModel = oldModel;
                RaiseGlobalPropertyChanged = raiseGlobalPropertyChanged;
            }

            public TModel OldModel => _oldModel;

            public bool RaiseGlobalPropertyChanged { get => _raiseGlobalPropertyChanged; set => _raiseGlobalPropertyChanged = value; }
        }
    }
}
