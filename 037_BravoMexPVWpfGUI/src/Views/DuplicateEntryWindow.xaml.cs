/*
 * Code-behind whose constructor only loads this WPF window's XAML markup.
 */
namespace BravoMex.PV.WpfGUI.Views {
    public partial class DuplicateEntryWindow : System.Windows.Window {
        public DuplicateEntryWindow() {
            this.InitializeComponent();
        }
    }
}
