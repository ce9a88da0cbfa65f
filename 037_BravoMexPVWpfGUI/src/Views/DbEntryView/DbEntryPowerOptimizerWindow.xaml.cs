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
    /// Interaction logic for DbEntryPowerOptimizerWindow
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class DbEntryPowerOptimizerWindow : Window
    {
        #region Public constructors

        /// <summary>
        /// InitializeComponent builds the electrical and efficiency curve sections and attaches
        /// Window_OnKeyDown. The handler name must match the XAML KeyDown attribute.
        /// </summary>
        public DbEntryPowerOptimizerWindow() => InitializeComponent();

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
                // Opens the power-optimizer topic. e.Handled is left false, so F1 continues
                // routing after the help opens.
                new HelpController().ShowHelp(HelpIDs.Databases_Components_PowerOptimizers);
            }
        }

        #endregion
    }
}
