/*
 * Code-behind for a window whose content comes from its XAML. The only logic here answers the F1
 * key by opening the help entry for dataset versions.
 */
using QuareTix.PV.Main.ProgramConfiguration;
using BravoMex.PV.Main.HelpController;
using System.Windows;
using System.Windows.Input;

namespace BravoMex.PV.Desktop.WPF2D.Views
{
    /// <summary>
    /// Interaction logic for UpdateDbEntriesInProjectWindow.xaml
    /// </summary>
    public partial class UpdateDbEntriesInProjectWindow
    {
        #region Constructor
        public UpdateDbEntriesInProjectWindow()
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region Window

        /// <summary>
        /// Key handler wired up in the XAML. Keys other than F1 fall through with no effect, and
        /// e.Handled is never set.
        /// </summary>
        private void Window_F1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F1)
            {
                // A new help controller is built on each F1 press.
                new HelpController().ShowHelp(HelpIDs.Databases_DatasetVersions);
            }
        }

        #endregion Window
    }
}
