using System.Windows.Forms;
using BravoMex.Infrastructure.Messenger;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.Desktop.WinForms.ViewLoader
{
    /// <summary>
    /// Sets up the view providers which give classes that must access the UI
    /// the views of the program.
    /// </summary>
    public static class ViewProvider
    {
        #region Instance Variables
        private static ViewProviderWinForms _viewProviderWinForms;
        private static WPF2D.ViewProviderWpf2D _viewProviderWpf2D;
        #endregion

        #region Public methods

        /// <summary>
        /// Each call replaces both providers with new instances. The static fields keep them alive
        /// for the whole process.
        /// </summary>
        public static void Init()
        {
            _viewProviderWinForms = new ViewProviderWinForms();
            _viewProviderWpf2D = new WPF2D.ViewProviderWpf2D();
        }

        #endregion
    }
}
