/*
 * Code-behind for a window whose content and behaviour come entirely from its XAML; it adds no
 * handlers of its own.
 */
#region

using System.Diagnostics.CodeAnalysis;
using System.Windows;

#endregion

namespace BravoMex.PV.WpfGUI.Views.DbUserIdsConfig
{
    /// <summary>
    /// Interaction logic for DbUserIdEditWindow.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class DbUserIdEditWindow : Window
    {
        #region Constructors

        /// <summary>
        /// InitializeComponent loads the XAML markup, so elements named there exist only after this
        /// call.
        /// </summary>
        public DbUserIdEditWindow() => InitializeComponent();

        #endregion
    }
}
