using System.Windows;
using System.Windows.Input;
using BravoMex.PV.Main.HelpController;
using QuareTix.PV.Main.ProgramConfiguration;

namespace BravoMex.PV.Desktop.WPF2D.Views
{
    public partial class ProjektvergleichWindow
    {
        public ProjektvergleichWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// F1 opens the project comparison help topic; all other keys pass through without being
        /// handled.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Check if the Help key (F1) was pressed
            if (e.Key == Key.F1)
            {
                // try to show help and see how it goes
                HelpController h = new HelpController();
                h.ShowHelp(HelpIDs.ProjectComparison);
            }
        }
    }
}
