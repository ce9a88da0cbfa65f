/*
 * Code-behind for the user-is-online window; it only loads its XAML.
 */
using System.Windows;

namespace BravoMex.PV.Desktop.WPF2D.Views
{

    public partial class UserIsOnlineWindow
    {
        public UserIsOnlineWindow()
        {
            InitializeComponent();
        }
    }

}
