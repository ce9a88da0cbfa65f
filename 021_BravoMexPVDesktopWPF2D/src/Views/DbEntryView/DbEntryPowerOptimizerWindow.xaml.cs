/*
 * Code-behind for a power optimizer entry window whose constructor loads its markup and whose F1
 * key handler opens help at the power optimizers topic.
 */
using QuareTix.PV.Main.ProgramConfiguration;
using System.Windows.Input;
using BravoMex.PV.Main;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Desktop.WPF2D.Views.DbEntryView
{
    /// <summary>
    /// Interaction logic for DbEntryPowerOptimizerWindow.xaml
    /// </summary>
    public partial class DbEntryPowerOptimizerWindow
    {
        public DbEntryPowerOptimizerWindow()
        {
            InitializeComponent();
         }

        private void DbEntryPowerOptimizerWin_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F1)
            {
                // Each press builds its own HelpController and hands ShowHelp the topic id.
                HelpController h = new HelpController();
                h.ShowHelp(HelpIDs.Databases_Components_PowerOptimizers);
            }
        }
    }
}
