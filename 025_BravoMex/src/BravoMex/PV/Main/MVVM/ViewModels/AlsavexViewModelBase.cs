/*
 * Base view model that joins the application messenger and hands out a private view id. Unless
 * told not to, it handshakes with its logical parent to get the shared window token. It then waits
 * for one view interop message sent on its private id, connects that view to its internal window
 * and applies any view settings. When the view closes, every messenger registration of the
 * instance is dropped. The ISynchronizeInvoke members forward to a helper.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using GalaSoft.MvvmLight;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.NotificationMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.MVVM.Helper;
using BravoMex.PV.Main.MVVM.Interfaces;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class AlsavexViewModelBase : ViewModelBase, ISynchronizeInvoke
    {
        private readonly SynchronizeInvokeImplementation _synchronizeInvokeHelper = new SynchronizeInvokeImplementation();

        /// <summary>
        /// Unique for each instance and used as the messenger token for messages addressed only to
        /// this view model.
        /// </summary>
        private readonly Guid _privateViewId = Guid.NewGuid();

        private object _windowContextToken;

        private readonly HandshakeHelperForLogicalClients _handshakeHelper;

        private IViewSettings _viewSettings;

        /// <summary>
        /// Exists from construction, but Close, Handle and the window events only reach a view
        /// after the view interop message has been handled.
        /// </summary>
        private readonly AlsavexWindow _dummyAlsavexWindow = new AlsavexWindow();

        protected Guid PrivateViewId => _privateViewId;

        protected object WindowContextToken { get => _windowContextToken; set => _windowContextToken = value; }

        protected HandshakeHelperForLogicalClients HandshakeHelper => _handshakeHelper;

        protected IViewSettings IniViewSettings { get => _viewSettings; set => _viewSettings = value; }

        protected IAlsavexWindow Window => _dummyAlsavexWindow;

        protected AlsavexViewModelBase(PublicViewId publicViewId, bool doHandshake = true)
        {
            MessengerInstance = MessengerService.ApplicationMessenger;
            _handshakeHelper = new HandshakeHelperForLogicalClients(MessengerInstance, PrivateViewId);
            // Derived classes that run their own handshake pass false, as the model-based subclass
            // does.
            if (doHandshake && !IsInDesignMode)
            {
                WindowContextToken = HandshakeHelper.DoHandshakeWithLogicalParent(publicViewId);
            }

            // The handler unregisters itself first, so only the first view interop message on the
            // private id is handled.
            MessengerInstance.Register<ModelMessage<IViewInterop>>(this, PrivateViewId, true, a =>
            {
                MessengerInstance.Unregister<ModelMessage<IViewInterop>>(this, PrivateViewId);
                _dummyAlsavexWindow.RegisterViewInterop(a.Model);

                // A local function so it can remove itself from the view's Closed event before
                // dropping all of this instance's messenger registrations.
                void UnregisterFromSender(object sender, EventArgs e)
                {
                    a.Model.Closed -= UnregisterFromSender;
                    MessengerInstance.Unregister(this);
                }

                a.Model.Closed += UnregisterFromSender;

                // Settings only count if they were assigned before the view message arrives;
                // assigning them later does not reach this view.
                if (IniViewSettings != null)
                {
                    a.Model.ApplyViewSettings(IniViewSettings);
                }
            });
        }

        /// <summary>
        /// Runs on collection and drops any messenger registrations that remain.
        /// </summary>
        ~AlsavexViewModelBase()
        {
            MessengerInstance.Unregister(this);
        }

        protected bool IsInDesignMode
        {
            get
            {
                // Treats the process as design time when the entry assembly's full name contains
                // "devenv" or "Blend"; a null entry assembly gives false.
                var entryAssembly = Assembly.GetEntryAssembly();
                return entryAssembly != null && (entryAssembly.FullName.Contains("devenv") || entryAssembly.FullName.Contains("Blend"));
            }
        }

        /// <summary>
        /// Tells the window that holds this view whether the view's inputs are valid; the window
        /// listens on the shared window token.
        /// </summary>
        protected void SendInputsAreValidNotification(bool inputsAreValid)
        {
            MessengerInstance.Send(new NotifyInputsAreValidMessage(inputsAreValid, PrivateViewId), WindowContextToken);
        }

        protected void CloseWindow()
        {
            Window.Close();
        }

        public IAsyncResult BeginInvoke(Delegate method, object[] args) => _synchronizeInvokeHelper.BeginInvoke(method, args);

        public object EndInvoke(IAsyncResult result) => _synchronizeInvokeHelper.EndInvoke(result);

        public object Invoke(Delegate method, object[] args) => _synchronizeInvokeHelper.Invoke(method, args);

        public bool InvokeRequired => _synchronizeInvokeHelper.InvokeRequired;
    }
}
