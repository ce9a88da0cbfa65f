/*
 * Code-behind for a window that shows the user is offline; its constructor only loads the content
 * defined in its XAML.
 */
using BravoMex.Infrastructure.Messenger;
using BravoMex.PV.WpfGUI.ViewModels.Messaging;

namespace BravoMex.PV.WpfGUI.Views
{
    /// <summary>
    /// Interaction logic for UserIsOfflineWindow.xaml
    /// </summary>
    public partial class UserIsOfflineWindow
    {
        #region Constructor
        public UserIsOfflineWindow()
        {
            InitializeComponent();
        }
        #endregion Constructor
    }
}
