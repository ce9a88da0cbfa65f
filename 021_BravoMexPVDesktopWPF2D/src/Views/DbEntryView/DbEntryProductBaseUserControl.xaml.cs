/*
 * Code-behind for the product base entry control; it only loads its markup and adds no handlers or
 * state of its own.
 */
using BravoMex.PV.Main;
using BravoMex.PV.Main.MVVM.ViewModels;
using BravoMex.PV.Models;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Desktop.WPF2D.Views.DbEntryView
{
    /// <summary>
    /// Interaction logic for DbEntryProductBaseUserControl.xaml
    /// </summary>
    public partial class DbEntryProductBaseUserControl
    {
        public DbEntryProductBaseUserControl()
        {
            InitializeComponent();
        }
    }
}
