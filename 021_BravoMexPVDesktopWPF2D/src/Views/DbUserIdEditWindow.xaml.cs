/*
 * Code-behind for the user id edit window; it only loads its XAML.
 */
using System.Windows;

namespace BravoMex.PV.Desktop.WPF2D.Views
{

    public partial class DbUserIdEditWindow
    {
        public DbUserIdEditWindow()
        {
            InitializeComponent();
        }
    }

}
