/*
 * Builds the online database updated window from its XAML; no key handling, help lookup or close
 * logic is defined here.
 */
namespace BravoMex.PV.Desktop.WPF2D.Views
{
    using BravoMex.PV.Main.HelpController;

    /// <summary>
    /// Interaction logic for OnlineDatabaseUpdatedWindow.xaml.
    /// </summary>
    public partial class OnlineDatabaseUpdatedWindow
    {
        public OnlineDatabaseUpdatedWindow()
        {
            {
                this.InitializeComponent();
            }
        }
    }
}
