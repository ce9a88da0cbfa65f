/*
 * Code-behind for a WPF window that loads its XAML and, on F1, shows the project-comparison help
 * topic through a new HelpController.
 */
namespace BravoMex.PV.WpfGUI.Views {
    public partial class ProjektvergleichWindow : System.Windows.Window {
        public ProjektvergleichWindow() {
            this.InitializeComponent();
        }
        
        private void Projektvergleich_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Other keys are ignored; e.Handled is never set, so the key event keeps routing.
            if ((e.Key == System.Windows.Input.Key.F1))
            {
                new BravoMex.PV.Main.HelpController.HelpController().ShowHelp(QuareTix.PV.Main.ProgramConfiguration.HelpIDs.ProjectComparison);
            }
        }
    }
}
