/*
 * Code-behind for a WPF user control; its constructor only loads the XAML markup.
 */
namespace BravoMex.PV.Desktop.WPF2D.Views {
    public partial class DbUserIdsConfigIdListUserControl : System.Windows.Controls.UserControl {
        public DbUserIdsConfigIdListUserControl() {
            this.InitializeComponent();
        }
    }
}
