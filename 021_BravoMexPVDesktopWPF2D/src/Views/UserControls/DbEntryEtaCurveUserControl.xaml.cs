/*
 * Code-behind for a user control whose layout and bindings all live in its XAML; the constructor
 * only loads them.
 */
using System.Windows.Controls;

namespace BravoMex.PV.Desktop.WPF2D.Views.UserControls
{
    /// <summary>
    /// Interaction logic for DbEntryEtaCurveUserControl.xaml
    /// </summary>
    public partial class DbEntryEtaCurveUserControl : UserControl
    {
        #region Constructor
        public DbEntryEtaCurveUserControl()
        {
            InitializeComponent();
        }
        #endregion Constructor
    }
}
