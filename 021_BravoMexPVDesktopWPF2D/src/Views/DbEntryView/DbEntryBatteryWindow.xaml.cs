/*
 * Code-behind for a battery entry window: the constructor builds the window from its markup, and
 * the key handler opens help at the batteries topic when F1 is pressed.
 */
using QuareTix.PV.Main.ProgramConfiguration;
using System.Windows.Input;
using BravoMex.PV.Main;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Desktop.WPF2D.Views.DbEntryView
{
    /// <summary>
    /// Interaction logic for DbEntryBatteryWindow.xaml
    /// </summary>
    public partial class DbEntryBatteryWindow
    {
        public DbEntryBatteryWindow()
        {
            InitializeComponent();
        }

        private void DbEntryBatteryWin_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Only F1 is acted on; other keys pass on untouched because e.Handled is never set
            // here.
            if (e.Key == Key.F1)
            {
                HelpController h = new HelpController();
                h.ShowHelp(HelpIDs.Databases_Components_Batteries);
            }
        }
    }
}
