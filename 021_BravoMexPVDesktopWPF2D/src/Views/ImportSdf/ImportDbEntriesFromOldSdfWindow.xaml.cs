/*
 * Code-behind for a WPF window that loads its XAML and opens the same old-SDF import help topic as
 * the database-choice window when F1 arrives.
 */
namespace BravoMex.PV.Desktop.WPF2D.Views.ImportSdf {
    public partial class ImportDbEntriesFromOldSdfWindow : System.Windows.Window {
        public ImportDbEntriesFromOldSdfWindow() {
            this.InitializeComponent();
        }
        
        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Other keys do nothing, and the event is not marked handled, so it keeps routing.
            if ((e.Key == System.Windows.Input.Key.F1))
            {
                new BravoMex.PV.Main.HelpController.HelpController().ShowHelp(QuareTix.PV.Main.ProgramConfiguration.HelpIDs.Databases_ImportOldSdf);
            }
        }
    }
}
