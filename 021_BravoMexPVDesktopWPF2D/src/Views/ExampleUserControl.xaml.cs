/*
 * Code-behind for a user control whose constructor only loads the layout defined in its XAML and
 * adds nothing else.
 */
using System.Windows;
using System.Windows.Controls;

namespace BravoMex.PV.Desktop.WPF2D.Views
{
    /// <summary>
    /// UserControl
    /// </summary>
    public partial class ExampleUserControl : UserControl
    {
        public ExampleUserControl()
        {
            InitializeComponent();
        }
    }
}
