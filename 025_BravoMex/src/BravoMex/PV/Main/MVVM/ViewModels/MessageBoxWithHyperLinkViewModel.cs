using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using GalaSoft.MvvmLight.CommandWpf;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    /// <summary>
    /// Provides the viewmodel implementation of the <see cref="PublicViewId"/> View <see cref="Views.MessageBoxWithHyperLinkWindow"/>.
    /// Has the <see cref="Models.MessageBoxWithHyperLinkModel"/> as <see cref="AlsavexViewModelBaseWithModel{TModel}.Model"/>.
    /// </summary>
    public class MessageBoxWithHyperLinkViewModel : AlsavexViewModelBaseWithModel<MessageBoxWithHyperLinkModel>
    {
        /// <summary>
        /// The private field to back <see cref="CallbackButtonEnabled"/>.
        /// </summary>
        private bool _callbackButtonEnabled;

        /// <summary>
        /// The private field to back <see cref="Window"/>'s result.
        /// </summary>
        private MessageBoxResult _result;

        /// <summary>
        /// The private field to back <see cref="ImageSource"/>.
        /// Is only set once and that as a reference, so the image isn't also initialized as a local variable.
        /// </summary>
        private readonly BitmapSource _imageSource;

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageBoxWithHyperLinkViewModel"/> class.
        /// </summary>
        public MessageBoxWithHyperLinkViewModel() : base( PublicViewId.MessageBoxWithHyperLink )
        {
            // In the designer no model is available, so the constructor stops here and every field
            // keeps its default.
            if( IsInDesignMode )
            {
                return;
            }

            // The icon is turned into a bitmap once here, so that ImageSource hands out the same
            // instance on every binding read. Any MessageBoxImage value outside the listed cases
            // throws.
            switch( Model.Image )
            {
                case MessageBoxImage.Error:
                    _imageSource = Imaging.CreateBitmapSourceFromHIcon( SystemIcons.Error.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions() );
                    break;

                case MessageBoxImage.Question:
                    _imageSource = Imaging.CreateBitmapSourceFromHIcon( SystemIcons.Question.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions() );
                    break;

                case MessageBoxImage.Warning:
                    _imageSource = Imaging.CreateBitmapSourceFromHIcon( SystemIcons.Warning.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions() );
                    break;

                case MessageBoxImage.Information:
                    _imageSource = Imaging.CreateBitmapSourceFromHIcon( SystemIcons.Information.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions() );
                    break;

                // With no image, _imageSource stays null, and ImageVisibility collapses the image
                // element.
                case MessageBoxImage.None:
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Result starts at the model's default, so closing the window without pressing a
            // button reports DefaultResult.
            Window.Loaded += ( sender, args ) => Result = Model.DefaultResult;
            // The result reaches the model only when the window closes. A button click only sets
            // Result and closes the window, and this handler copies Result across.
            Window.Closed += ( sender, args ) => Model.Result = Result;
            // The callback button starts enabled. It is set after the design-mode return, so in
            // the designer the button stays disabled.
            _callbackButtonEnabled = true;
        }


        // HyperLink

        #region HyperLink properties

        /// <summary>
        /// The text describing the hyperlink.
        /// </summary>
        public string HyperLinkText => Model.HyperLink?.HyperLinkText;


        // UrlHyperLink

        /// <summary>
        /// The <see cref="ICommand"/> raised on a click.
        /// </summary>
        public ICommand UrlClickCommand => new RelayCommand( OpenLink );

        /// <summary>
        /// The <see cref="Window"/>'s hyperlink visibility when a <see cref="MessageBoxHyperLink.Url"/> is present.
        /// </summary>
        public Visibility UrlHyperLinkVisibility => Model.HyperLink?.Type == MessageBoxHyperLink.LinkType.Url ? Visibility.Visible : Visibility.Collapsed;


        // CallbackHyperLink

        /// <summary>
        /// The <see cref="ICommand"/> raised on a click.
        /// </summary>
        public ICommand CallbackButtonClickCommand => new RelayCommand( Callback );

        /// <summary>
        /// The <see cref="Window"/>'s hyperlink visibility when a <see cref="MessageBoxHyperLink.Callback"/> is present.
        /// </summary>
        public Visibility CallbackHyperLinkVisibility => Model.HyperLink?.Type == MessageBoxHyperLink.LinkType.Callback ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Indicates whether the <see cref="Window"/>'s hyperlink button should be enabled or disabled.
        /// </summary>
        public bool CallbackButtonEnabled
        {
            get => _callbackButtonEnabled;
            set => Set( ref _callbackButtonEnabled, value );
        }

        /// <summary>
        /// A text describing what happens when a click happens on the button.
        /// </summary>
        public string CallbackDescription => Model.HyperLink?.CallbackDescription;

        #endregion

        #region HyperLink logic

        /// <summary>
        /// Opens the link in the standard browser.
        /// Consumes all possible exceptions.
        /// </summary>
        private void OpenLink()
        {
            try
            {
                // HyperLinkTargetUrl goes straight to Process.Start, so the shell opens it with
                // whatever program is registered for it. If HyperLink is null, the
                // NullReferenceException is also swallowed by the catch below.
                Process.Start( Model.HyperLink.HyperLinkTargetUrl );
            }
            catch( Exception )
            {
                // we don't care, that we can't open the website. That's not our fault!
            }
        }

        /// <summary>
        /// Runs the configured after-click step first, and then the model's callback. Without a
        /// hyperlink, a click does nothing.
        /// </summary>
        private void Callback()
        {
            if( Model.HyperLink != null )
            {
                switch( Model.HyperLink.AfterClick )
                {
                    // Disabling the button lets the callback run only once per dialog.
                    case MessageBoxHyperLink.AfterClickBehaviour.DisableButton:
                        CallbackButtonEnabled = false;
                        break;

                    case MessageBoxHyperLink.AfterClickBehaviour.CloseWindow:
                        // When the window closes this way, the Closed handler still copies
                        // whatever Result currently holds, which is normally DefaultResult.
                        Window.Close( false );
                        break;

                    case MessageBoxHyperLink.AfterClickBehaviour.DoNothing:
                        break;

                    default:
                        // An AfterClick value outside the listed cases throws before the callback
                        // is ever invoked.
                        throw new ArgumentOutOfRangeException();
                }

                // This runs after the window may already be closed, so the callback must not
                // depend on the window staying open.
                Model.HyperLink.Callback();
            }
        }

        #endregion

        #region Window properties and command

        #region Window properties

        /// <summary>
        /// Gets or sets the window's result.
        /// This is what the user chose.
        /// </summary>
        private MessageBoxResult Result
        {
            get => _result;
            set => _result = value;
        }

        /// <summary>
        /// The main text of the <see cref="Window"/>.
        /// </summary>
        public string Text => Model.Text;

        /// <summary>
        /// The caption <see cref="String"/> for the <see cref="Window"/>.
        /// Is the product name if no caption was given.
        /// </summary>
        public string Caption
        {
            get
            {
                // Both null and an empty string fall back to the product name.
                if( !string.IsNullOrEmpty( Model.Caption ) )
                {
                    return Model.Caption;
                }

                return ProgramManagement.ProgramManagement.AppInfo.ProductName;
            }
        }

        /// <summary>
        /// Returns an image for the stored <see cref="MessageBoxImage"/>.
        /// </summary>
        public BitmapSource ImageSource => _imageSource;

        /// <summary>
        /// Indicates whether the Image property should be visible.
        /// </summary>
        public Visibility ImageVisibility => Model.Image == MessageBoxImage.None ? Visibility.Collapsed : Visibility.Visible;

        /// <summary>
        /// The buttons that are visible in the window.
        /// </summary>
        public MessageBoxButton Button => Model.Button;

        /// <summary>
        /// The <see cref="MessageBoxImage"/> that tells what image is shown in the window.
        /// </summary>
        public MessageBoxImage Image => Model.Image;

        /// <summary>
        /// The <see cref="DefaultResult"/> of the <see cref="Window"/>.
        /// </summary>
        public MessageBoxResult DefaultResult => Model.DefaultResult;

        /// <summary>
        /// The <see cref="MessageBoxOptions"/> of the <see cref="Window"/>.
        /// Used to, for example, addjust the text for right-to-left languages.
        /// </summary>
        public MessageBoxOptions Options => Model.Options;

        /// <summary>
        /// Indicates whether the OK button should be visible. When the model is set to <see cref="MessageBoxButton.OK"/>
        /// or to <see cref="MessageBoxButton.OKCancel"/> than the OK button is visible.
        /// </summary>
        public Visibility OkButtonVisibility => Model.Button == MessageBoxButton.OK || Model.Button == MessageBoxButton.OKCancel
            ? Visibility.Visible
            : Visibility.Collapsed;

        /// <summary>
        /// Indicates whether the Cancel button should be visible. When the model is set to <see cref="MessageBoxButton.OKCancel"/>
        /// or to <see cref="MessageBoxButton.YesNoCancel"/> than the Cancel button is visible.
        /// </summary>
        public Visibility CancelButtonVisibility => Model.Button == MessageBoxButton.OKCancel || Model.Button == MessageBoxButton.YesNoCancel
            ? Visibility.Visible
            : Visibility.Collapsed;

        /// <summary>
        /// Indicates whether the Yes button should be visible. When the model is set to <see cref="MessageBoxButton.YesNo"/>
        /// or to <see cref="MessageBoxButton.YesNoCancel"/> than the Yes button is visible.
        /// </summary>
        public Visibility YesButtonVisibility => Model.Button == MessageBoxButton.YesNo || Model.Button == MessageBoxButton.YesNoCancel
            ? Visibility.Visible
            : Visibility.Collapsed;

        /// <summary>
        /// Indicates whether the No button should be visible. When the model is set to <see cref="MessageBoxButton.YesNo"/>
        /// or to <see cref="MessageBoxButton.YesNoCancel"/> than the No button is visible.
        /// </summary>
        public Visibility NoButtonVisibility => Model.Button == MessageBoxButton.YesNo || Model.Button == MessageBoxButton.YesNoCancel
            ? Visibility.Visible
            : Visibility.Collapsed;

        #endregion

        #region Window Commands

        /// <summary>
        /// The Command the OK button binds onto. Closes the window with the result <see cref="MessageBoxResult.OK"/>.
        /// Also sets the Result property.
        /// </summary>
        public ICommand OkButtonCommand => new RelayCommand( OkButtonclickCommand );

        /// <summary>
        /// The Command the Cancel button binds onto. Closes the window with the result <see cref="MessageBoxResult.Cancel"/>.
        /// Also sets the Result property.
        /// </summary>
        public ICommand CancelButtonCommand => new RelayCommand( CancelButtonClickCommand );

        /// <summary>
        /// The Command the Yes button binds onto. Closes the window with the result <see cref="MessageBoxResult.Yes"/>.
        /// Also sets the Result property.
        /// </summary>
        public ICommand YesButtonCommand => new RelayCommand( YesButtonClickCommand );

        /// <summary>
        /// The Command the No button binds onto. Closes the window with the result <see cref="MessageBoxResult.No"/>.
        /// Also sets the Result property.
        /// </summary>
        public ICommand NoButtonCommand => new RelayCommand( NoButtonClickCommand );

        #endregion

        #region Window command logic

        /// <summary>
        /// Result has to be set before Close(), because the Closed handler copies Result into
        /// Model.Result.
        /// </summary>
        private void SetResultWithStaticValuesInModel( MessageBoxResult result )
        {
            Result = result;
            Window.Close();
        }

        private void OkButtonclickCommand()
        {
            SetResultWithStaticValuesInModel( MessageBoxResult.OK );
        }

        private void CancelButtonClickCommand()
        {
            SetResultWithStaticValuesInModel( MessageBoxResult.Cancel );
        }

        private void YesButtonClickCommand()
        {
            SetResultWithStaticValuesInModel( MessageBoxResult.Yes );
        }

        private void NoButtonClickCommand()
        {
            SetResultWithStaticValuesInModel( MessageBoxResult.No );
        }

        #endregion

        #endregion
    }
}
