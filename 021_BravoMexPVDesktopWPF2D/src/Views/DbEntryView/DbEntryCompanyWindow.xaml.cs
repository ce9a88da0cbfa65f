#region

using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BravoMex.PV.Main.HelpController;
using QuareTix.PV.Main.ProgramConfiguration;

#endregion

namespace BravoMex.PV.Desktop.WPF2D.Views.DbEntryView
{
    /// <summary>
    /// Interaction logic for DbEntryCompanyWindow
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class DbEntryCompanyWindow : Window
    {
        #region Public constructors

        /// <summary>
        /// InitializeComponent builds the basic-data group box and attaches the KeyDown handler
        /// declared in the XAML. It must run before the window is shown.
        /// </summary>
        public DbEntryCompanyWindow() => InitializeComponent();

        #endregion

        #region Private event methods

        /// <summary>
        /// Handles the KeyDown event of the control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void Window_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Open the help when F1 is pressed
            if (e.Key == Key.F1)
            {
                // KeyDown bubbles up from focused child controls, so F1 reaches this handler from
                // any field that does not handle the key itself.
                new HelpController().ShowHelp(HelpIDs.Databases_Components_Companies);
            }
        }

        #endregion
    }
}
