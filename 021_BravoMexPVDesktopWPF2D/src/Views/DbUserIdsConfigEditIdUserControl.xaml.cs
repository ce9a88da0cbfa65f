/*
 * Code-behind whose constructor only loads this WPF user control's XAML markup.
 */
namespace BravoMex.PV.Desktop.WPF2D.Views {
    public partial class DbUserIdsConfigEditIdUserControl : System.Windows.Controls.UserControl {
        public DbUserIdsConfigEditIdUserControl() {
            this.InitializeComponent();
        }
    }
}
