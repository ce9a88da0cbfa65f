/*
 * Code-behind for an electric vehicle and station entry window: the constructor loads the markup,
 * and pressing F1 shows help under the electric vehicles topic.
 */
using QuareTix.PV.Main.ProgramConfiguration;
using System.Windows.Input;
using BravoMex.PV.Main;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Desktop.WPF2D.Views.DbEntryView
{
    /// <summary>
    /// Interaction logic for DbEntryCarAndStationWindow.xaml
    /// </summary>
    public partial class DbEntryCarAndStationWindow
    {
        public DbEntryCarAndStationWindow()
        {
            InitializeComponent();
        }

        private void DbEntryCarAndStationWin_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F1)
            {
                // A new HelpController is created on each F1 press, and none is kept between
                // presses.
                HelpController h = new HelpController();
                h.ShowHelp(HelpIDs.Databases_Components_ElectricVehicles);
            }
        }
    }
}
