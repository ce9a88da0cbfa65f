/*
 * Creates WPF windows in response to dialog-open messages and shows them. A handshake callback is
 * registered through the application messenger before each window is constructed. Constructing the
 * window must trigger that callback, which records the window's sender token and accepts the
 * handshake, optionally with a model. Each window stays in a window-to-token map until it closes,
 * and is then given an owner and shown modal or modeless as the message asks.
 */
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.HandshakeMessages;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.MVVM;

namespace BravoMex.PV.GUI
{
    public abstract class ViewLoaderBase
    {
        #region Fields

        readonly IMessenger _messenger;
        /// <summary>
        /// Maps each open window to the sender token captured from its handshake. Entries are added
        /// when a window is created and removed by that window's Closed handler.
        /// </summary>
        readonly Dictionary<Window, object> _winContextTokens;
        readonly HandshakeHelper _handshakeHelper;

        #endregion //Fields


        #region Properties

        protected IMessenger Messenger
        {
            get { return _messenger; }
        }

        protected Dictionary<Window, object> WindowContextTokens
        {
            get { return _winContextTokens; }
        }

        #endregion //Properties


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected ViewLoaderBase()
        {
            // Identifies this loader in handshakes; only the handshake helper holds it.
            var selfToken = Token.CreateNew();

            _messenger = MessengerService.ApplicationMessenger;

            _winContextTokens = new Dictionary<Window, object>();
            _handshakeHelper = new HandshakeHelper(this.Messenger, selfToken);
        }


        #region MipTypes

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CreateAndShowWindow<TWindow>(HandshakeToken handshakeToken,
            DialogOpenMessage dialogOpenMessage)
            where TWindow : Window, new()
        {
            Window window = this.CreateWindow<TWindow>(handshakeToken);
            ShowWindow(window, dialogOpenMessage);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void CreateAndShowWindow<TWindow, TModel>(HandshakeToken handshakeToken,
            DialogOpenMessage<TModel> dialogOpenMessage)
            where TWindow : Window, new()
        {
            // The model from the message is handed over when the window's handshake is accepted.
            Window window = this.CreateWindow<TWindow, TModel>(handshakeToken, dialogOpenMessage.Model);
            ShowWindow(window, dialogOpenMessage);
        }

        #endregion //MipTypes


        #region SupportMethods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        TWindow CreateWindow<TWindow, TModel>(HandshakeToken context,
            TModel model)
            where TWindow : Window, new()
        {
            object windowToken = null;
            // Registration must come before the window is constructed. windowToken is checked
            // straight after the constructor, so the handshake has to complete while TWindow's
            // constructor runs.
            _handshakeHelper.RegisterForHandshakeWithLogicalChild<TModel>(context,
                hm =>
                {
                    windowToken = hm.SenderToken;
                    hm.AcceptHandshake(windowToken, model);
                });

            TWindow win = new TWindow();
            // A null token means no handshake arrived during construction, so the window is
            // rejected rather than tracked without a token.
            if (windowToken == null) throw new Exception(Loc.Main.Messages.LOADING_OF_WINDOW_MODEL_IS_MISSING);

            _winContextTokens.Add(win, windowToken);

            win.Closed += (s, e) => { _winContextTokens.Remove(win); };

            return win;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        TWindow CreateWindow<TWindow>(HandshakeToken context)
            where TWindow : Window, new()
        {
            object windowToken = null;
            // Same handshake as the model overload, but accepted without a model.
            _handshakeHelper.RegisterForHandshakeWithLogicalChild(context,
                hm =>
                {
                    windowToken = hm.SenderToken;
                    hm.AcceptHandshake(windowToken);
                });

            TWindow win = new TWindow();
            if (windowToken == null) throw new Exception(Loc.Main.Messages.LOADING_OF_WINDOW_MODEL_IS_MISSING);

            _winContextTokens.Add(win, windowToken);

            win.Closed += (s, e) => { _winContextTokens.Remove(win); };

            return win;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void ShowWindow(Window win, DialogOpenMessage msg)
        {
            IntPtr ownerHandle = msg.OwnerWindowHandle;
            // A modal dialog with no owner handle falls back to the handle of the first open
            // Windows Forms form, so it still gets an owner.
            if (msg.ShowModal && ownerHandle == IntPtr.Zero)
                ownerHandle = System.Windows.Forms.Application.OpenForms[0].Handle;

            if (ownerHandle != IntPtr.Zero)
            {
                var interopHelper = new WindowInteropHelper(win);
                // The interop helper lets a WPF window take a raw Win32 handle as its owner.
                interopHelper.Owner = ownerHandle;
            }

            // ShowDialog blocks until the window closes, and its nullable result is written back
            // onto the message. Show returns at once and leaves ModalDialogAccepted untouched.
            if (msg.ShowModal)
                msg.ModalDialogAccepted = win.ShowDialog();
            else
                win.Show();
        }

        #endregion //SupportMethods
    }
}
