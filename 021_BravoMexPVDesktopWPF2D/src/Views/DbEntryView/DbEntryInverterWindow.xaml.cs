/*
 * Code-behind for an inverter entry window: construction loads the markup, and the key handler
 * maps F1 to the inverters help topic.
 */
using QuareTix.PV.Main.ProgramConfiguration;
using System.Windows.Input;
using BravoMex.PV.Main;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Desktop.WPF2D.Views.DbEntryView
{
    /// <summary>
    /// Interaction logic for DbEntryInverterWindow.xaml
    /// </summary>
    public partial class DbEntryInverterWindow
    {
        public DbEntryInverterWindow()
        {
            InitializeComponent();
        }

        private void DbEntryInverterWin_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Any key other than F1 falls through with no effect, and the event is not marked
            // handled.
            if (e.Key == Key.F1)
            {
                HelpController h = new HelpController();
                h.ShowHelp(HelpIDs.Databases_Components_Inverters);
            }
        }
    }
}
