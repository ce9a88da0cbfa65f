/*
 * Code-behind whose constructor only loads the window's XAML-defined content.
 */
using System.Windows;

namespace BravoMex.PV.Desktop.WPF2D.Views
{

    public partial class ErrorWithMantisReportWindow : Window
    {

        public ErrorWithMantisReportWindow()
        {
            InitializeComponent();
        }

    }
}
