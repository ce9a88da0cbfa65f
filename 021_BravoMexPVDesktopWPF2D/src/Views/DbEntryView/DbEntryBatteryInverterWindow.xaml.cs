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
    /// Interaction logic for DbEntryBatteryInverterWindow
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class DbEntryBatteryInverterWindow : Window
    {
        #region Public constructors

        /// <summary>
        /// InitializeComponent must run first: it builds the group boxes and attaches
        /// Window_OnKeyDown from the XAML KeyDown attribute.
        /// </summary>
        public DbEntryBatteryInverterWindow() => InitializeComponent();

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
                // This window opens the off-grid battery inverter topic. e.Handled stays false, so
                // F1 keeps routing after the help opens.
                new HelpController().ShowHelp(HelpIDs.Databases_Components_BatteryInvertersOffGrid);
            }
        }

        #endregion
    }
}
