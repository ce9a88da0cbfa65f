using BravoMex.PV.WpfGUI.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace BravoMex.PV.WpfGUI.Views
{
    /// <summary>
    /// UserControl
    /// </summary>
    public partial class ExampleUserControl : UserControl
    {
        /// <summary>
        /// Content and data context come from XAML only.
        /// </summary>
        public ExampleUserControl()
        {
            InitializeComponent();
        }
    }
}
