/*
 * Code-behind for a window that shows the user is online; its constructor only loads the content
 * defined in its XAML.
 */
using BravoMex.Infrastructure.Messenger;
using BravoMex.PV.WpfGUI.ViewModels.Messaging;

namespace BravoMex.PV.WpfGUI.Views
{
    /// <summary>
    /// Interaction logic for UserIsOnlineWindow.xaml
    /// </summary>
    public partial class UserIsOnlineWindow
    {
        #region Constructor
        public UserIsOnlineWindow()
        {
            InitializeComponent();
        }
        #endregion Constructor
    }
}
