/*
 * Code-behind for a WPF window whose constructor only loads its XAML markup.
 */
namespace BravoMex.PV.WpfGUI.Views
{
    public partial class UnstableDatabaseConnectionWindow : System.Windows.Window
    {
        public UnstableDatabaseConnectionWindow()
        {
            this.InitializeComponent();
        }
    }
}
