/*
 * Builds the unstable database connection window from its XAML; no key handling, help lookup or
 * close logic is defined here.
 */
namespace BravoMex.PV.Desktop.WPF2D.Views
{
    using BravoMex.PV.Main.HelpController;

    /// <summary>
    /// Interaction logic for UnstableDatabaseConnectionWindow.xaml.
    /// </summary>
    public partial class UnstableDatabaseConnectionWindow
    {
        public UnstableDatabaseConnectionWindow()
        {
            {
                this.InitializeComponent();
            }
        }
    }
}
