/*
 * Code-behind for a window that only loads its XAML-defined content in the constructor.
 */
using System.Windows;

namespace BravoMex.PV.Desktop.WPF2D.Views
{
    /// <summary>
    /// Window
    /// </summary>
    public partial class ExampleWindow : Window
    {
        public ExampleWindow()
        {
            InitializeComponent();
        }
    }
}
