/*
 * Builds the report template name editing window from its XAML; no key handling, help lookup or
 * close logic is defined here.
 */
namespace BravoMex.PV.Desktop.WPF2D.Views
{
    using BravoMex.PV.Main.HelpController;

    /// <summary>
    /// Interaction logic for ReportTemplateEditNameWindow.xaml.
    /// </summary>
    public partial class ReportTemplateEditNameWindow
    {
        public ReportTemplateEditNameWindow()
        {
            {
                this.InitializeComponent();
            }
        }
    }
}
