/*
 * Builds the database changelog window from its XAML and opens the changelog help topic when F1 is
 * pressed while the window has keyboard focus.
 */
namespace BravoMex.PV.Desktop.WPF2D.Views
{
    using System.Windows;
    using System.Windows.Input;

    using QuareTix.PV.Main.ProgramConfiguration;
    using BravoMex.PV.Main.HelpController;

    /// <summary>
    /// Interaction logic for DatabaseChangelogWindow.xaml.
    /// </summary>
    public partial class DatabaseChangelogWindow
    {
        public DatabaseChangelogWindow()
        {
            {
                this.InitializeComponent();
            }
        }
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
          // e.Handled is left unset, so other handlers still see every key, F1 included.
          if (e.Key == Key.F1)
          {
            new HelpController().ShowHelp(HelpIDs.Databases_Changelog);
          }
        }
    }
}
