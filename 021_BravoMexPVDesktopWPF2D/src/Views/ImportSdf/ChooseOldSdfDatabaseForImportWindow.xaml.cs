/*
 * Code-behind for a WPF window that loads its XAML and, on F1, asks a new HelpController to show
 * the old-SDF import help topic.
 */
namespace BravoMex.PV.Desktop.WPF2D.Views.ImportSdf {
    public partial class ChooseOldSdfDatabaseForImportWindow : System.Windows.Window {
        public ChooseOldSdfDatabaseForImportWindow() {
            this.InitializeComponent();
        }
        
        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Other keys are ignored, and e.Handled is never set, so the key event keeps routing.
            if ((e.Key == System.Windows.Input.Key.F1))
            {
                new BravoMex.PV.Main.HelpController.HelpController().ShowHelp(QuareTix.PV.Main.ProgramConfiguration.HelpIDs.Databases_ImportOldSdf);
            }
        }
    }
}
