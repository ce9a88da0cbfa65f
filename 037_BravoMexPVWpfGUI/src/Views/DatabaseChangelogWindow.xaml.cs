/*
 * Code-behind for a WPF window that loads its XAML and, on F1, shows the database-changelog help
 * topic through a new HelpController.
 */
namespace BravoMex.PV.WpfGUI.Views {
    public partial class DatabaseChangelogWindow : System.Windows.Window {
        public DatabaseChangelogWindow() {
            this.InitializeComponent();
        }
        
        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // No other key is acted on, and e.Handled is left unset, so routing continues.
            if ((e.Key == System.Windows.Input.Key.F1))
            {
                new BravoMex.PV.Main.HelpController.HelpController().ShowHelp(QuareTix.PV.Main.ProgramConfiguration.HelpIDs.Databases_Changelog);
            }
        }
    }
}
