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
    /// Interaction logic for DbEntryInverterWindow
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class DbEntryInverterWindow : Window
    {
        #region Public constructors

        /// <summary>
        /// InitializeComponent builds the DC, AC, MPP tracker and efficiency sections and the
        /// reference combo box, and attaches the KeyDown handler from the XAML.
        /// </summary>
        public DbEntryInverterWindow() => InitializeComponent();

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
                // F1 pressed inside the reference combo box still bubbles up to this handler
                // unless the combo box consumes the key first.
                new HelpController().ShowHelp(HelpIDs.Databases_Components_Inverters);
            }
        }

        #endregion
    }
}
