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
    /// Interaction logic for DbEntryBatterySystemWindow
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class DbEntryBatterySystemWindow : Window
    {
        #region Public constructors

        /// <summary>
        /// InitializeComponent attaches Window_OnKeyDown through the XAML KeyDown attribute.
        /// Without this call, F1 does nothing and the named group boxes stay null.
        /// </summary>
        public DbEntryBatterySystemWindow() => InitializeComponent();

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
                // Battery systems map to the on-grid topic. A new HelpController is created on
                // each F1 press, and nothing is kept afterwards.
                new HelpController().ShowHelp(HelpIDs.Databases_Components_BatterySystemsOnGrid);
            }
        }

        #endregion
    }
}
