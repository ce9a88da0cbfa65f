using System;
using System.Collections.Generic;
using System.Windows;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.HandshakeMessages;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.MVVM;
using BravoMex.PV.Main.MVVM.Interfaces;

namespace BravoMex.PV.Desktop
{
    /// <summary>
    /// Base for view provider in desktop for <see cref="Window"/>.
    /// </summary>
    public abstract class ViewProviderWpfBase : ViewProviderBase
    {
        private readonly HandshakeHelperForLogicalParents _handshakeHelperForLogicalParents;
        private readonly Dictionary<Window, Guid> _windowTokenGuids;

        /// <summary>
        /// Constructor for view provider with specification for <see cref="Window"/>.
        /// </summary>    
        protected ViewProviderWpfBase()
            : base()
        {
            _handshakeHelperForLogicalParents = new HandshakeHelperForLogicalParents(Messenger);
            _windowTokenGuids = new Dictionary<Window, Guid>();
        }

        /// <summary>
        /// Provide window for message <see cref="GetViewFromViewProviderMessage"/>.
        /// </summary>
        /// <typeparam name="TWindow">Type of the window, which implements <see cref="Window"/>.</typeparam>
        /// <param name="getViewMessage"><see cref="GetViewFromViewProviderMessage"/> message.</param>
        protected void ProvideView<TWindow>(GetViewFromViewProviderMessage getViewMessage)
            where TWindow : Window, new()
        {
            var window = GetWindow<TWindow>(getViewMessage.PublicWindowId);

            ProcessWindow(window, getViewMessage);
        }
        /// <summary>
        /// Provide view for message <see cref="GetViewFromViewProviderMessage"/>.
        /// </summary>
        /// <typeparam name="TWindow">Type of the window, which implements <see cref="Window"/>.</typeparam>
        /// <typeparam name="TModel">Type of the window DataContext, which implements <see cref="IBaseViewModel"/>.</typeparam>
        /// <param name="getViewMessage"><see cref="GetViewFromViewProviderMessage"/> message.</param>
        protected void ProvideView<TWindow, TModel>(GetViewFromViewProviderMessage getViewMessage)
            where TWindow : Window, new()
        {
            // When the message carries no model of type TModel, nothing is created and no response
            // is sent.
            if (getViewMessage is GetViewFromViewProviderMessage<TModel> getViewMessageWithModel)
            {
                var window = GetWindow<TWindow, TModel>(getViewMessage.PublicWindowId, getViewMessageWithModel.Model);

                ProcessWindow(window, getViewMessage);
            }
        }

        /// <summary>
        /// Registers for the view model's handshake, then creates the window; the view model built
        /// while the window constructs is expected to send its handshake then.
        /// </summary>
        private TWindow GetWindow<TWindow, TModel>(PublicViewId publicViewId, TModel model)
           where TWindow : Window, new()
        {
            var windowContextToken = Guid.Empty;

            //Wait for handshake
            _handshakeHelperForLogicalParents.RegisterForHandshakeWithLogicalChild<TModel>(publicViewId,
                (handshakeMessage) =>
                {
                    // The token captured here becomes the window's private id and the messenger
                    // token for its view model.
                    windowContextToken = handshakeMessage.SenderToken;
                    handshakeMessage.AcceptHandshake(windowContextToken, model);
                });

            var window = new TWindow();

            // If no handshake arrived during construction the window cannot be linked to a view
            // model, so creation fails here.
            if (windowContextToken == Guid.Empty)
                throw new Exception("WindowsContextToken is empty.");

            // Add throws if the same window instance is registered twice.
            _windowTokenGuids.Add(window, windowContextToken);
            window.Closed += (sender, args) =>
            {
                // The entry is removed on close so the closed window is no longer referenced from
                // the map.
                _windowTokenGuids.Remove(window);
            };

            return window;
        }
        private TWindow GetWindow<TWindow>(PublicViewId publicViewId)
            where TWindow : Window, new()
        {
            var windowContextToken = Guid.Empty;

            //Wait for handshake
            _handshakeHelperForLogicalParents.RegisterForHandshakeWithLogicalChild(publicViewId,
                (handshakeMessage) =>
                {
                    windowContextToken = handshakeMessage.SenderToken;
                    handshakeMessage.AcceptHandshake(windowContextToken);
                });

            var window = new TWindow();

            if (windowContextToken == Guid.Empty)
                throw new Exception("WindowsContextToken is empty.");

            _windowTokenGuids.Add(window, windowContextToken);
            window.Closed += (sender, args) =>
            {
                _windowTokenGuids.Remove(window);
            };

            return window;
        }

        private void ProcessWindow(Window window, GetViewFromViewProviderMessage message)
        {
            // The window must have been registered by GetWindow, otherwise the lookup throws.
            var privateWindowId = _windowTokenGuids[window];

            //Provide with implementation of IViewInterop
            var wpfView = new WpfView(window, privateWindowId);
            if (message.OwnerViewHandle != IntPtr.Zero)
                wpfView.SetOwnerViewHandle(message.OwnerViewHandle);

            //Send view to model
            Messenger.Send(new ModelMessage<IViewInterop>(wpfView), privateWindowId);

            //Send response back to model
            Messenger.Send(new ViewProviderResponseMessage(wpfView));
        }
    }
}
