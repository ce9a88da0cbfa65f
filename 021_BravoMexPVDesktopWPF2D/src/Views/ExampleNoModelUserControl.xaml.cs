/*
 * Code-behind for a user control that has no logic of its own; its constructor only loads the
 * layout defined in the matching XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace BravoMex.PV.Desktop.WPF2D.Views
{
    /// <summary>
    /// UserControl
    /// </summary>
    public partial class ExampleNoModelUserControl : UserControl
    {
        public ExampleNoModelUserControl()
        {
            InitializeComponent();
        }
    }
}
