/*
 * Drives a message box whose DataContext is a MessageBoxWithHyperLinkViewModel. While the XAML
 * loads, the Initialized handler moves keyboard focus to the button matching the model's default
 * result. Once the native window handle exists, OnSourceInitialized greys the system menu's Close
 * item for Yes/No boxes and shifts the text up when it is taller than the image. Both steps do
 * nothing when DataContext is not that view model.
 */
namespace BravoMex.PV.Desktop.WPF2D.Views
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Interop;

    using QuareTix.PV.Main.ProgramConfiguration;
    using BravoMex.PV.Main.HelpController;
    using BravoMex.PV.Main.MVVM.ViewModels;

    /// <summary>
    /// Interaction logic for MessageBoxWithHyperLink.xaml.
    /// </summary>
    public partial class MessageBoxWithHyperLink
    {
        public MessageBoxWithHyperLink()
        {
            {
                // Subscribed before InitializeComponent so the handler is attached when XAML
                // loading raises Initialized; DataContext must already hold the view model by
                // then, or no button gets focus.
                this.Initialized += MessageBoxWithHyperLink_Initialized;
                this.InitializeComponent();
            }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            var viewModel = this.DataContext;
            if (viewModel is MessageBoxWithHyperLinkViewModel messageBox)
            {
                if (messageBox.Model.Button == MessageBoxButton.YesNo)
                {
                    // The native handle exists only from SourceInitialized onward, so this cannot
                    // run in the constructor; passing false returns the window's menu for editing
                    // rather than resetting it.
                    IntPtr hMenu = GetSystemMenu(new WindowInteropHelper(this).Handle, false);
                    if (hMenu != IntPtr.Zero)
                    {
                        const uint MF_GRAYED = 0x1;   //Disables the menu item and grays it so that it cannot be selected
                        const uint SC_CLOSE = 0xF060; //Close
                        EnableMenuItem(hMenu, SC_CLOSE, MF_GRAYED);
                    }
                }

                // Text taller than the icon gets its top margin reduced by 8, e.g. a top margin of
                // 10 becomes 2, the other sides unchanged.
                if (this.TextBlock.ActualHeight > this.Image.ActualHeight)
                {
                    this.TextBlock.Margin = new Thickness(this.TextBlock.Margin.Left, this.TextBlock.Margin.Top - 8, this.TextBlock.Margin.Right, this.TextBlock.Margin.Bottom);
                }
            }

            base.OnSourceInitialized(e);
        }

        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        [DllImport("user32.dll")]
        private static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

        private void MessageBoxWithHyperLink_Initialized(object sender, EventArgs e)
        {
            var viewModel = this.DataContext;
            if (viewModel is MessageBoxWithHyperLinkViewModel messageBox)
            {
                var defaultResult = messageBox.Model.DefaultResult;
                switch (defaultResult)
                {
                    // With no default result, focus follows the button set: OK or OKCancel focuses
                    // OK, YesNo or YesNoCancel focuses Yes; e.g. None with YesNoCancel focuses
                    // Yes.
                    case MessageBoxResult.None:
                        var button = messageBox.Model.Button;
                        switch (button)
                        {
                            case MessageBoxButton.OK:
                            case MessageBoxButton.OKCancel:
                                this.OkButton.Focus();
                                return;
                            case MessageBoxButton.YesNo:
                            case MessageBoxButton.YesNoCancel:
                                this.YesButton.Focus();
                                return;
                            default:
                                // Any other button value throws ArgumentOutOfRangeException out of
                                // the Initialized handler.
                                throw new ArgumentOutOfRangeException();
                        }

                    case MessageBoxResult.OK:
                        this.OkButton.Focus();
                        return;
                    case MessageBoxResult.Cancel:
                        this.CancelButton.Focus();
                        return;
                    case MessageBoxResult.Yes:
                        this.YesButton.Focus();
                        return;
                    case MessageBoxResult.No:
                        this.NoButton.Focus();
                        return;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
    }
}
