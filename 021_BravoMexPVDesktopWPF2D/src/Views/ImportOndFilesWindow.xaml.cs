/*
 * Code-behind for the OND file import window: a key handler opens the Databases_ImportOndFiles
 * help topic when F1 is pressed.
 */
using System.Windows.Input;
using QuareTix.PV.Main.ProgramConfiguration;
using BravoMex.PV.Main.HelpController;

namespace BravoMex.PV.Desktop.WPF2D.Views
{

    public partial class ImportOndFilesWindow
    {

        public ImportOndFilesWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Listener for KeyDown event, F1 key shows help window
        /// </summary>
        private void ImportOndFilesWindow_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Only F1 acts. Other keys pass through, and e.Handled is left unset.
            if (e.Key == Key.F1)
            {
                var helper = new HelpController();
                helper.ShowHelp(HelpIDs.Databases_ImportOndFiles);
            }
        }

    }
}
