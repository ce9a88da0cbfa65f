/*
 * Code-behind whose constructor only loads this WPF window's XAML markup.
 */
namespace BravoMex.PV.Desktop.WPF2D.Views {
    public partial class DbUserIdsConfigWindow : System.Windows.Window {
        public DbUserIdsConfigWindow() {
            this.InitializeComponent();
        }
    }
}
