/*
 * Code-behind for a WPF window; the constructor only loads its markup.
 */
namespace BravoMex.PV.WpfGUI.Views {
    public partial class OnlineDatabaseUpdatedWindow : System.Windows.Window {
        public OnlineDatabaseUpdatedWindow() {
            this.InitializeComponent();
        }
    }
}
