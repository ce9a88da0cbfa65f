/*
 * Code-behind for a WPF user control; the constructor does nothing but load its XAML markup.
 */
namespace BravoMex.PV.Desktop.WPF2D.Views {
    public partial class DbUserIdsConfigSelectOptionUserControl : System.Windows.Controls.UserControl {
        public DbUserIdsConfigSelectOptionUserControl() {
            this.InitializeComponent();
        }
    }
}
