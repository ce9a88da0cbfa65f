/*
 * Code-behind for a generator entry window that loads its markup on construction and, on F1, shows
 * help at the backup generators topic.
 */
using QuareTix.PV.Main.ProgramConfiguration;
using System.Windows.Input;
using BravoMex.PV.Main;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Desktop.WPF2D.Views.DbEntryView
{
    /// <summary>
    /// Interaction logic for DbEntryGeneratorWindow.xaml
    /// </summary>
    public partial class DbEntryGeneratorWindow
    {
        public DbEntryGeneratorWindow()
        {
            // InitializeComponent must run first so that the elements declared in the markup exist
            // before anything uses them.
            InitializeComponent();
         }

        private void DbEntryGeneratorWin_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F1)
            {
                HelpController h = new HelpController();
                h.ShowHelp(HelpIDs.Databases_Components_BackupGenerators);
            }
        }
    }
}
