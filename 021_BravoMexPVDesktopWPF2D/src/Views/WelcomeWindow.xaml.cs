/*
 * Code-behind for a borderless-style welcome window. Holding the left mouse button drags the
 * window, and a maximized window is first restored under the cursor. Text blocks in the window get
 * format placeholders filled in each time their binding pushes a new value.
 */
using BravoMex.PV.Desktop.WPF2D.Helper;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace BravoMex.PV.Desktop.WPF2D.Views
{
    /// <summary>
    /// Interaction logic for WelcomeWindow.xaml
    /// </summary>
    public partial class WelcomeWindow : Window
    {
        #region Constructor
        public WelcomeWindow()
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region Event Handler

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // http://stackoverflow.com/questions/3174749/make-maximized-wpf-window-slowly-un-maximize-into-a-restored-normal-window-when
            if (sender is Window window)
            {
                // Restoring before DragMove lets the user pull a maximized window out of that
                // state instead of dragging a window that fills the screen.
                if (window.WindowState == WindowState.Maximized)
                {
                    // Calculating correct left and top for maximized windows
                    var mousex = e.GetPosition(window);
                    var screenmouse = PointToScreen(mousex);
                    // This is the cursor's fraction across the window, e.g. x=300 in a 1000-wide
                    // window gives 0.3.
                    var percentageX = (mousex.X / window.RenderSize.Width);

                    window.WindowState = WindowState.Normal;
                    // The width is read after the state change, so with 0.3 and a width of 800 the
                    // left edge lands 240 pixels left of the cursor.
                    var left = (screenmouse.X - (window.RenderSize.Width * percentageX));
                    // The top edge is placed so the cursor stays at the same height inside the
                    // window as before.
                    var top = screenmouse.Y - mousex.Y;

                    window.Top = top;
                    window.Left = left;
                }
            }

            // This runs whether or not sender was a Window. DragMove needs the left button to be
            // down, which holds in this handler.
            DragMove();
        }


        /// <summary>
        /// This fires only for bindings that have NotifyOnTargetUpdated set in the XAML; the helper
        /// rewrites the text block's text after each update.
        /// </summary>
        private void TextBlock_TargetUpdated(object sender, DataTransferEventArgs e)
        {
            TextPlaceholderHelper.ReplaceFormatPlaceholderInTextBlockText(sender, e);
        }


        #endregion Event Handler
    }
}
