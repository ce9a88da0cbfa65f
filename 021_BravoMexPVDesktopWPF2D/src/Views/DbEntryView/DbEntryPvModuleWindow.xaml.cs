/*
 * Code-behind for a PV module entry window: the constructor loads its markup, and pressing F1
 * opens help at the PV modules topic.
 */
using QuareTix.PV.Main.ProgramConfiguration;
using System.Windows.Input;
using BravoMex.PV.Main;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Desktop.WPF2D.Views.DbEntryView
{
    /// <summary>
    /// Interaction logic for DbEntryPvModuleWindow.xaml
    /// </summary>
    public partial class DbEntryPvModuleWindow
    {
        public DbEntryPvModuleWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Key handler; a fresh HelpController is made for each F1 press and given the PvModules
        /// help id.
        /// </summary>
        private void DbEntryPvModuleWin_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F1)
            {
                HelpController h = new HelpController();
                h.ShowHelp(HelpIDs.Databases_Components_PvModules);
            }
        }
    }
}
