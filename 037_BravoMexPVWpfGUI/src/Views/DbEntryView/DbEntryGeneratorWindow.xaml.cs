#region

using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.WpfGUI.ViewModels.DbViewModels;
using QuareTix.PV.Main.ProgramConfiguration;

#endregion

namespace BravoMex.PV.WpfGUI.Views.DbEntryView
{
    /// <summary>
    /// Interaction logic for DbEntryGeneratorWindow
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class DbEntryGeneratorWindow : Window
    {
        #region Public constructors

        /// <summary>
        /// InitializeComponent creates the electrical and fuel-consumption group boxes and attaches
        /// Window_OnKeyDown. Removing the call leaves the window empty and F1 unhandled.
        /// </summary>
        public DbEntryGeneratorWindow() => InitializeComponent();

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
                // Generators use the backup-generator help topic. The key is not marked handled,
                // so other F1 listeners further along the route still receive it.
                new HelpController().ShowHelp(HelpIDs.Databases_Components_BackupGenerators);
            }
        }

        #endregion
    }
}
