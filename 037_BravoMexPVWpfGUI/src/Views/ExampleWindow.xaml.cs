using BravoMex.PV.WpfGUI.ViewModels;
using System.Windows;

namespace BravoMex.PV.WpfGUI.Views
{
    /// <summary>
    /// Window
    /// </summary>
    public partial class ExampleWindow : Window
    {
        /// <summary>
        /// Window content comes from XAML only.
        /// </summary>
        public ExampleWindow()
        {
            InitializeComponent();
        }
    }
}
