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
    /// Interaction logic for DbEntryBatteryWindow
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class DbEntryBatteryWindow : Window
    {
        #region Public constructors

        /// <summary>
        /// InitializeComponent creates the battery group boxes and attaches Window_OnKeyDown
        /// through the XAML. Both depend on this call running during construction.
        /// </summary>
        public DbEntryBatteryWindow() => InitializeComponent();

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
                // Only F1 is acted on; every other key passes through untouched. A fresh
                // HelpController is created for each press.
                new HelpController().ShowHelp(HelpIDs.Databases_Components_Batteries);
            }
        }

        #endregion
    }
}
