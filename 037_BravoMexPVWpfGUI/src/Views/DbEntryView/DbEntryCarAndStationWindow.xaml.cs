#region

using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BravoMex.PV.Main.HelpController;
using QuareTix.PV.Main.ProgramConfiguration;

#endregion

namespace BravoMex.PV.WpfGUI.Views.DbEntryView
{
    /// <summary>
    /// Interaction logic for DbEntryCarAndStationWindow
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class DbEntryCarAndStationWindow : Window
    {
        #region Public constructors

        /// <summary>
        /// InitializeComponent builds the vehicle and charging-station sections and attaches the
        /// KeyDown handler declared in the XAML attribute.
        /// </summary>
        public DbEntryCarAndStationWindow() => InitializeComponent();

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
                // The window covers both the vehicle and the charging station, but F1 opens only
                // the electric-vehicle topic.
                new HelpController().ShowHelp(HelpIDs.Databases_Components_ElectricVehicles);
            }
        }

        #endregion
    }
}
