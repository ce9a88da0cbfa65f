/*
 * Code-behind for the security device edit window; it only loads its XAML.
 */
using System.Windows;

namespace BravoMex.PV.Desktop.WPF2D.Views
{

    public partial class SecurityDeviceEditWindow
    {
        public SecurityDeviceEditWindow()
        {
            InitializeComponent();
        }
    }

}
