using BravoMex.Infrastructure.Common.GUI.Helper;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.MVVM.Models;
using System;
using System.Windows;
using System.Windows.Forms;
using BravoMex.PV.Main;
using System.Threading;
using QuareTix.Common.Logger;
using QuareTix.PV.Main;

namespace BravoMex.PV.Main
{
    /// <summary>
    /// Replacement for WPFs MessageBox fo Winforms
    /// Allows MessageBoxes to be shown outside the UI Thread and to be dependent from Dispatcher or having a Window as owner (like done in WPF)
    /// </summary>
    public class AlsavexMessageBoxWithHyperLink
    {
        /// <summary>
        /// Guards the one shared owner field, because the getter can be read from any thread while
        /// the main window sets it.
        /// </summary>
        private static readonly object lockObject = new object();
        private static System.Windows.Forms.IWin32Window _ALSAVEXMessageBoxOwner;

        /// <summary>
        /// Must be initialized, probably when the MainWindow was loaded, to be able to let the MessageBox show on the correct UI
        /// </summary>
        public static System.Windows.Forms.IWin32Window UIMainWindow
        {
            get
            {
                lock (lockObject)
                {
                    return _ALSAVEXMessageBoxOwner;
                }
            }
            set
            {
                lock (lockObject)
                {
                    // The owner may be set only once; a second assignment throws even if it passes
                    // the same window. Assigning null leaves the field null, so a later assignment
                    // still succeeds.
                    if (_ALSAVEXMessageBoxOwner != null)
                        throw new InvalidOperationException("UI main Window has already been set");

                    _ALSAVEXMessageBoxOwner = value;
                }
            }
        }

        #region Method Overloads without Owner
        /// <summary>
        /// Displays a message box that has a message and that returns a result.
        /// </summary>
        /// <param name="text">A System.String that specifies the text to display.</param>
        /// <returns>A System.Windows.MessageBoxResult value that specifies which message box button is clicked by the user.</returns>
        public static MessageBoxResult Show(string text, MessageBoxHyperLink hyperLink)
        {
            // An empty caption, an OK button and no icon, default result or options are passed on
            // to the full ownerless overload.
            return Show(text, string.Empty, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None, System.Windows.MessageBoxResult.None,
                System.Windows.MessageBoxOptions.None, hyperLink);
        }

        /// <summary>
        /// Displays a message box that has a message and title bar caption; and that returns a result.
        /// </summary>
        /// <param name="text">A System.String that specifies the text to display.</param>
        /// <param name="caption">A System.String that specifies the title bar caption to display.</param>
        /// <returns>A System.Windows.MessageBoxResult value that specifies which message box button is clicked by the user.</returns>
        public static MessageBoxResult Show(string text, string caption, MessageBoxHyperLink hyperLink)
        {
            // The other settings default to an OK button with no icon, default result or options.
            return Show(text, caption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None, System.Windows.MessageBoxResult.None, 
                System.Windows.MessageBoxOptions.None, hyperLink);
        }

        /// <summary>
        /// Displays a message box that has a message, title bar caption, and button; and that returns a result.
        /// </summary>
        /// <param name="text">A System.String that specifies the text to display.</param>
        /// <param name="caption">A System.String that specifies the title bar caption to display.</param>
        /// <param name="button">A System.Windows.MessageBoxButton value that specifies which button or buttons to display.</param>
        /// <returns>A System.Windows.MessageBoxResult value that specifies which message box button is clicked by the user.</returns>
        public static MessageBoxResult Show(string text, string caption, System.Windows.MessageBoxButton button, MessageBoxHyperLink hyperLink)
        {
            // The remaining settings default to no icon, no default result and no options.
            return Show(text, caption, button, System.Windows.MessageBoxImage.None, System.Windows.MessageBoxResult.None, 
                System.Windows.MessageBoxOptions.None, hyperLink);
        }

        /// <summary>
        /// Displays a message box that has a message, title bar caption, button, and icon; and that returns a result.
        /// </summary>
        /// <param name="text">A System.String that specifies the text to display.</param>
        /// <param name="caption">A System.String that specifies the title bar caption to display.</param>
        /// <param name="button">A System.Windows.MessageBoxButton value that specifies which button or buttons to display.</param>
        /// <param name="image">A System.Windows.MessageBoxImage value that specifies the icon to display.</param>
        /// <returns>A System.Windows.MessageBoxResult value that specifies which message box button is clicked by the user.</returns>
        public static MessageBoxResult Show(string text, string caption, System.Windows.MessageBoxButton button, System.Windows.MessageBoxImage image, MessageBoxHyperLink hyperLink)
        {
            // Default result and options both default to None.
            return Show(text, caption, button, image, System.Windows.MessageBoxResult.None, System.Windows.MessageBoxOptions.None, hyperLink);
        }

        /// <summary>
        /// Displays a message box that has a message, title bar caption, button, and icon, and that accepts a default message box result and returns a result.
        /// </summary>
        /// <param name="text">A System.String that specifies the text to display.</param>
        /// <param name="caption">A System.String that specifies the title bar caption to display.</param>
        /// <param name="button">A System.Windows.MessageBoxButton value that specifies which button or buttons to display.</param>
        /// <param name="image">A System.Windows.MessageBoxImage value that specifies the icon to display.</param>
        /// <param name="defaultResult"> A System.Windows.MessageBoxResult value that specifies the default result of the message box.</param>
        /// <returns>A System.Windows.MessageBoxResult value that specifies which message box button is clicked by the user.</returns>
        public static MessageBoxResult Show(string text, string caption, System.Windows.MessageBoxButton button, System.Windows.MessageBoxImage image, 
            MessageBoxResult defaultResult, MessageBoxHyperLink hyperLink)
        {
            // Options default to None.
            return Show(text, caption, button, image, defaultResult, System.Windows.MessageBoxOptions.None, hyperLink);
        }

        /// <summary>
        /// Displays a message box that has a message, title bar caption, button, and icon, and that accepts a default message box result, and returns a result.
        /// </summary>
        /// <param name="text">A System.String that specifies the text to display.</param>
        /// <param name="caption">A System.String that specifies the title bar caption to display.</param>
        /// <param name="button">A System.Windows.MessageBoxButton value that specifies which button or buttons to display.</param>
        /// <param name="image">A System.Windows.MessageBoxImage value that specifies the icon to display.</param>
        /// <param name="defaultResult">A System.Windows.MessageBoxResult value that specifies the default result of the message box.</param>
        /// <param name="options">A System.Windows.MessageBoxOptions value object that specifies the options.</param>
        /// <returns>A System.Windows.MessageBoxResult value that specifies which message box button is clicked by the user.</returns>
        public static MessageBoxResult Show(string text, string caption, System.Windows.MessageBoxButton button, System.Windows.MessageBoxImage image,
            MessageBoxResult defaultResult, System.Windows.MessageBoxOptions options, MessageBoxHyperLink hyperLink)
        {
            //Do no show something if Autosave runs in background, we cannot use a Back SaveForm, because the Messaging service is initialized on the main thread
            if (Monitor.IsEntered(SerializationManager.AutosaveLockObject) && SerializationManager.AutoSaveCurrentlyRunning)
            {
                // Writes the text to the error log so the suppressed message is not lost entirely.
                var logger = AlsavexLoggingConfiguration.GetLogger<AlsavexMessageBoxWithHyperLink>();
                logger.Error("Cannot show such a messagebox while the Autosave is running. Message="+text);
                // No dialog appears, so the caller gets the most cautious answer its buttons
                // allow. OK returns OK, OKCancel and YesNoCancel return Cancel, YesNo returns No,
                // and any other value returns None.
                switch (button)
                {
                    case System.Windows.MessageBoxButton.OK:
                        return MessageBoxResult.OK;
                    case System.Windows.MessageBoxButton.OKCancel:
                        return MessageBoxResult.Cancel;
                    case System.Windows.MessageBoxButton.YesNoCancel:
                        return MessageBoxResult.Cancel;
                    case System.Windows.MessageBoxButton.YesNo:
                        return MessageBoxResult.No;
                    default:
                        return MessageBoxResult.None;                        
                }
            }

            // The stored owner must be a Form. Any other IWin32Window makes this cast throw
            // InvalidCastException, while a null owner stays null and skips the thread switch
            // below.
            var mainWindow = (Form)UIMainWindow;

            //need to invoke in UI Thread to get current MessengerService!
            if (mainWindow != null && mainWindow.InvokeRequired)
                return (MessageBoxResult)mainWindow.Invoke(new Func<string, string, MessageBoxButton, MessageBoxImage, MessageBoxResult, System.Windows.MessageBoxOptions, MessageBoxHyperLink,
                    System.Windows.MessageBoxResult>(Show), text, caption, button, image, defaultResult, options, hyperLink);

            // Without an interactive session there is nobody to answer, so the call throws instead
            // of returning a made-up result. The exception message carries the text.
            if (Environment.UserInteractive)
            {
                // The box is owned by whatever window or form is active at the moment of the call.
                var owner = AlsavexWindowHelper.GetActiveWindowOrForm();
                // With no active window the handle is IntPtr.Zero, so the dialog opens without an
                // owner.
                IntPtr hwnd = owner != null ? owner.Handle : IntPtr.Zero;
                return ShowInternal(hwnd, text, caption, button, image, defaultResult, options, hyperLink);
            }
            else
            {
                // A plain Exception is thrown, so callers cannot catch this case by a narrower
                // type.
                throw new Exception("Cannot show messagebox: '"+text);
            }
        }
        #endregion

        #region Method Overloads with Winforms.Form as owner
        /// <summary>
        /// Displays a message box that has a message and that accepts an owner Win32 window as an argument and returns a MessageBoxResult.
        /// </summary>
        /// <param name="owner">A System.Windows.Forms.IWin32Window that is the owner of the message box.</param>
        /// <param name="text">A System.String that specifies the text to display.</param>
        /// <returns>A System.Windows.MessageBoxResult value that specifies which message box button is clicked by the user.</returns>
        public static MessageBoxResult Show(IWin32Window owner, string text, MessageBoxHyperLink hyperLink)
        {
            // An empty caption and an OK button are passed on to the full Forms-owner overload. A
            // null owner is handled there.
            return Show(owner, text, string.Empty, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None, System.Windows.MessageBoxResult.None,
                System.Windows.MessageBoxOptions.None, hyperLink);
        }

        /// <summary>
        /// Displays a message box that has a message and title bar caption; and that accepts an owner Win32 window as an argument and returns a MessageBoxResult.
        /// </summary>
        /// <param name="owner">A System.Windows.Forms.IWin32Window that is the owner of the message box.</param>
        /// <param name="text">A System.String that specifies the text to display.</param>
        /// <param name="caption">A System.String that specifies the title bar caption to display.</param>
        /// <returns>A System.Windows.MessageBoxResult value that specifies which message box button is clicked by the user.</returns>
        public static MessageBoxResult Show(IWin32Window owner, string text, string caption, MessageBoxHyperLink hyperLink)
        {
            // The remaining settings default to an OK button with no icon, default result or
            // options.
            return Show(owner, text, caption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None, System.Windows.MessageBoxResult.None, 
                System.Windows.MessageBoxOptions.None, hyperLink);
        }

        /// <summary>
        /// Displays a message box that has a message, caption, and button; and that accepts an owner Win32 window as an argument and returns a System.Windows.MessageBoxResult.
        /// </summary>
        /// <param name="owner">A System.Windows.Forms.IWin32Window that is the owner of the message box.</param>
        /// <param name="text">A System.String that specifies the text to display.</param>
        /// <param name="caption">A System.String that specifies the title bar caption to display.</param>
        /// <param name="button">A System.Windows.MessageBoxButton value that specifies which button or buttons to display.</param>
        /// <returns>A System.Windows.MessageBoxResult value that specifies which message box button is clicked by the user.</returns>
        public static MessageBoxResult Show(IWin32Window owner, string text, string caption, System.Windows.MessageBoxButton button, MessageBoxHyperLink hyperLink)
        {
            // The remaining settings default to no icon, no default result and no options.
            return Show(owner, text, caption, button, System.Windows.MessageBoxImage.None, System.Windows.MessageBoxResult.None, 
                System.Windows.MessageBoxOptions.None, hyperLink);
        }

        /// <summary>
        /// Displays a message box that has a message, caption, button, and icon; and that accepts an owner Win32 window as an argument and returns a MessageBoxResult.
        /// </summary>
        /// <param name="owner">A System.Windows.Forms.IWin32Window that is the owner of the message box.</param>
        /// <param name="text">A System.String that specifies the text to display.</param>
        /// <param name="caption">A System.String that specifies the title bar caption to display.</param>
        /// <param name="button">A System.Windows.MessageBoxButton value that specifies which button or buttons to display.</param>
        /// <param name="image">A System.Windows.MessageBoxImage value that specifies the icon to display.</param>
        /// <returns>A System.Windows.MessageBoxResult value that specifies which message box button is clicked by the user.</returns>
        public static MessageBoxResult Show(IWin32Window owner, string text, string caption, System.Windows.MessageBoxButton button, System.Windows.MessageBoxImage image, MessageBoxHyperLink hyperLink)
        {
            // Default result and options both default to None.
            return Show(owner, text, caption, button, image, System.Windows.MessageBoxResult.None, System.Windows.MessageBoxOptions.None, hyperLink);
        }

        /// <summary>
        /// Displays a message box that has a message, caption, button, and icon, and that accepts a default result and an owner Win32 window as arguments, and returns a MessageBoxResult.
        /// </summary>
        /// <param name="owner">A System.Windows.Forms.IWin32Window that is the owner of the message box.</param>
        /// <param name="text">A System.String that specifies the text to display.</param>
        /// <param name="caption">A System.String that specifies the title bar caption to display.</param>
        /// <param name="button">A System.Windows.MessageBoxButton value that specifies which button or buttons to display.</param>
        /// <param name="image">A System.Windows.MessageBoxImage value that specifies the icon to display.</param>
        /// <param name="defaultResult">A System.Windows.MessageBoxResult value that specifies the default result of the message box.</param>
        /// <returns>A System.Windows.MessageBoxResult value that specifies which message box button is clicked by the user.</returns>
        public static MessageBoxResult Show(IWin32Window owner, string text, string caption, System.Windows.MessageBoxButton button, System.Windows.MessageBoxImage image,
            MessageBoxResult defaultResult, MessageBoxHyperLink hyperLink)
        {
            // Options default to None.
            return Show(owner, text, caption, button, image, defaultResult, System.Windows.MessageBoxOptions.None, hyperLink);
        }

        /// <summary>
        /// Displays a message box that has a message, caption, button, and icon, and that accepts a default result, message box options, and an owner Win32 window as arguments, and returns a MessageBoxResult.
        /// </summary>
        /// <param name="owner">A System.Windows.Forms.IWin32Window that is the owner of the message box.</param>
        /// <param name="text">A System.String that specifies the text to display.</param>
        /// <param name="caption">A System.String that specifies the title bar caption to display.</param>
        /// <param name="button">A System.Windows.MessageBoxButton value that specifies which button or buttons to display.</param>
        /// <param name="image">A System.Windows.MessageBoxImage value that specifies the icon to display.</param>
        /// <param name="defaultResult">A System.Windows.MessageBoxResult value that specifies the default result of the message box.</param>
        /// <param name="options">A System.Windows.MessageBoxOptions value object that specifies the options.</param>
        /// <returns>A System.Windows.MessageBoxResult value that specifies which message box button is clicked by the user.</returns>
        public static MessageBoxResult Show(IWin32Window owner, string text, string caption, System.Windows.MessageBoxButton button, System.Windows.MessageBoxImage image,
            MessageBoxResult defaultResult, System.Windows.MessageBoxOptions options, MessageBoxHyperLink hyperLink)
        {
            // A null Forms owner falls back to the ownerless overload, which picks the active
            // window and applies the autosave check.
            if (owner == null)
                return Show(text, caption, button, image, defaultResult, options, hyperLink);
            
            // The owner must be a Control, because InvokeRequired and Invoke are needed. Any other
            // IWin32Window throws InvalidCastException here.
            var owningControl = (Control)owner;

            // Calls from other threads are marshalled onto the owner's UI thread and block until
            // the dialog closes. On the owner's own thread the box is shown directly.
            return owningControl.InvokeRequired 
                ? (MessageBoxResult)owningControl.Invoke(new Func<IWin32Window, string, string, MessageBoxButton, MessageBoxImage, MessageBoxResult, System.Windows.MessageBoxOptions, MessageBoxHyperLink, MessageBoxResult>(Show), owner, text, caption, button, image, defaultResult, options, hyperLink)
                : Environment.UserInteractive 
                    ? ShowInternal(owner.Handle, text, caption, button, image, defaultResult, options, hyperLink) 
                    : throw new Exception("Cannot show messagebox: '" + text);
        }
        #endregion

        #region Method Overloads with WPF.Window as owner
        /// <summary>
        /// Displays a message box that has a message and that accepts an owner System.Windows.Window as an argument and returns a System.Windows.MessageBoxResult.
        /// </summary>
        /// <param name="owner">A System.Windows.Window that is the owner of the message box.</param>
        /// <param name="text">A System.String that specifies the text to display.</param>
        /// <returns>A System.Windows.MessageBoxResult value that specifies which message box button is clicked by the user.</returns>
        public static MessageBoxResult Show(Window owner, string text, MessageBoxHyperLink hyperLink)
        {
            // An empty caption and an OK button are passed on to the full WPF-owner overload. A
            // null owner is handled there.
            return Show(owner, text, string.Empty, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None, System.Windows.MessageBoxResult.None,
                System.Windows.MessageBoxOptions.None, hyperLink);
        }

        /// <summary>
        /// Displays a message box that has a message and title bar caption; and that accepts an owner System.Windows.Window as an argument and returns a System.Windows.MessageBoxResult.
        /// </summary>
        /// <param name="owner">A System.Windows.Window that is the owner of the message box.</param>
        /// <param name="text">A System.String that specifies the text to display.</param>
        /// <param name="caption">A System.String that specifies the title bar caption to display.</param>
        /// <returns>A System.Windows.MessageBoxResult value that specifies which message box button is clicked by the user.</returns>
        public static MessageBoxResult Show(Window owner, string text, string caption, MessageBoxHyperLink hyperLink)
        {
            // The remaining settings default to an OK button with no icon, default result or
            // options.
            return Show(owner, text, caption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None, System.Windows.MessageBoxResult.None, 
                System.Windows.MessageBoxOptions.None, hyperLink);
        }

        /// <summary>
        /// Displays a message box that has a message, caption, and button; and that accepts an owner System.Windows.Window as an argument and returns a System.Windows.MessageBoxResult.
        /// </summary>
        /// <param name="owner">A System.Windows.Window that is the owner of the message box.</param>
        /// <param name="text">A System.String that specifies the text to display.</param>
        /// <param name="caption">A System.String that specifies the title bar caption to display.</param>
        /// <param name="button">A System.Windows.MessageBoxButton value that specifies which button or buttons to display.</param>
        /// <returns>A System.Windows.MessageBoxResult value that specifies which message box button is clicked by the user.</returns>
        public static MessageBoxResult Show(Window owner, string text, string caption, System.Windows.MessageBoxButton button, MessageBoxHyperLink hyperLink)
        {
            // The remaining settings default to no icon, no default result and no options.
            return Show(owner, text, caption, button, System.Windows.MessageBoxImage.None, System.Windows.MessageBoxResult.None, 
                System.Windows.MessageBoxOptions.None, hyperLink);
        }

        /// <summary>
        /// Displays a message box that has a message, caption, button, and icon; and that accepts an owner System.Windows.Window as an argument and returns a System.Windows.MessageBoxResult.
        /// </summary>
        /// <param name="owner">A System.Windows.Window that is the owner of the message box.</param>
        /// <param name="text">A System.String that specifies the text to display.</param>
        /// <param name="caption">A System.String that specifies the title bar caption to display.</param>
        /// <param name="button">A System.Windows.MessageBoxButton value that specifies which button or buttons to display.</param>
        /// <param name="image">A System.Windows.MessageBoxImage value that specifies the icon to display.</param>
        /// <returns>A System.Windows.MessageBoxResult value that specifies which message box button is clicked by the user.</returns>
        public static MessageBoxResult Show(Window owner, string text, string caption, System.Windows.MessageBoxButton button, System.Windows.MessageBoxImage image,
            MessageBoxHyperLink hyperLink)
        {
            // Default result and options both default to None.
            return Show(owner, text, caption, button, image, System.Windows.MessageBoxResult.None, System.Windows.MessageBoxOptions.None, hyperLink);
        }

        /// <summary>
        /// Displays a message box that has a message, caption, button, and icon, and that accepts a default result as an argument and an owner System.Windows.Window as arguments, and returns a System.Windows.MessageBoxResult.
        /// </summary>
        /// <param name="owner">A System.Windows.Window that is the owner of the message box.</param>
        /// <param name="text">A System.String that specifies the text to display.</param>
        /// <param name="caption">A System.String that specifies the title bar caption to display.</param>
        /// <param name="button">A System.Windows.MessageBoxButton value that specifies which button or buttons to display.</param>
        /// <param name="image">A System.Windows.MessageBoxImage value that specifies the icon to display.</param>
        /// <param name="defaultResult">A System.Windows.MessageBoxResult value that specifies the default result of the message box.</param>
        /// <returns>A System.Windows.MessageBoxResult value that specifies which message box button is clicked by the user.</returns>
        public static MessageBoxResult Show(Window owner, string text, string caption, System.Windows.MessageBoxButton button, System.Windows.MessageBoxImage image,
            MessageBoxResult defaultResult, MessageBoxHyperLink hyperLink)
        {
            // Options default to None.
            return Show(owner, text, caption, button, image, defaultResult, System.Windows.MessageBoxOptions.None, hyperLink);
        }

        /// <summary>
        /// Displays a message box that has a message, caption, button, and icon, and that accepts a default result, message box options, and an owner System.Windows.Window as arguments, and returns a System.Windows.MessageBoxResult.
        /// </summary>
        /// <param name="owner">A System.Windows.Window that is the owner of the message box.</param>
        /// <param name="text">A System.String that specifies the text to display.</param>
        /// <param name="caption">A System.String that specifies the title bar caption to display.</param>
        /// <param name="button">A System.Windows.MessageBoxButton value that specifies which button or buttons to display.</param>
        /// <param name="image">A System.Windows.MessageBoxImage value that specifies the icon to display.</param>
        /// <param name="defaultResult">A System.Windows.MessageBoxResult value that specifies the default result of the message box.</param>
        /// <param name="options">A System.Windows.MessageBoxOptions value object that specifies the options.</param>
        /// <returns>A System.Windows.MessageBoxResult value that specifies which message box button is clicked by the user.</returns>
        public static MessageBoxResult Show(Window owner, string text, string caption, System.Windows.MessageBoxButton button, System.Windows.MessageBoxImage image,
            MessageBoxResult defaultResult, System.Windows.MessageBoxOptions options, MessageBoxHyperLink hyperLink)
        {
            // A null WPF owner falls back to the ownerless overload, which picks the active window
            // and applies the autosave check.
            if (owner == null)
                return Show(text, caption, button, image, defaultResult, options, hyperLink);

            // CheckAccess is false on any thread other than the window's dispatcher thread. In
            // that case the call re-enters Show through Dispatcher.Invoke and waits there for the
            // result.
            return !owner.Dispatcher.CheckAccess() 
                ? (MessageBoxResult)owner.Dispatcher.Invoke(new Func<Window, string, string, MessageBoxButton, MessageBoxImage, MessageBoxResult, System.Windows.MessageBoxOptions, MessageBoxHyperLink, MessageBoxResult>(Show),
                    owner, text, caption, button, image, defaultResult, options, hyperLink) 
                : Environment.UserInteractive 
                    ? ShowInternal(new System.Windows.Interop.WindowInteropHelper(owner).Handle, text, caption, button, image, defaultResult, options, hyperLink) 
                    : throw new Exception("Cannot show messagebox: " + text);
        }
        #endregion

        /// <summary>
        /// All public overloads end here on the UI thread, after the owner has been turned into a
        /// native handle. IntPtr.Zero means no owner.
        /// </summary>
        private static MessageBoxResult ShowInternal(IntPtr owner, string text, string caption, System.Windows.MessageBoxButton button, System.Windows.MessageBoxImage image,
            MessageBoxResult defaultResult, System.Windows.MessageBoxOptions options, MessageBoxHyperLink hyperLink)
        {
            // The model carries all display settings and also receives the answer. It must be the
            // same instance the view works on, because Result is read from it afterwards.
            var param = new MessageBoxWithHyperLinkModel(text, caption, button, image, defaultResult, options, hyperLink);
            //creates a Message to create a view via the messaging service.     
            var view = MessageExtension.SendAndGetResponse(MessengerService.ApplicationMessenger, 
                new GetViewFromViewProviderMessage<MessageBoxWithHyperLinkModel>(PublicViewId.MessageBoxWithHyperLink, param, owner));
            // ShowDialog is modal and returns only after the user closes the box. Result is
            // therefore final when it is read on the next line.
            view.ShowDialog();
            // Result holds whatever the view wrote into the model while it was shown.
            return param.Result;
        }
    }
}
