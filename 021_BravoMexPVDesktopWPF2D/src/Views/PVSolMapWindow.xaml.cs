/*
 * Builds the PV map window from its XAML, opens the map section help topic when F1 is pressed, and
 * disposes the map control once the window has closed.
 */
namespace BravoMex.PV.Desktop.WPF2D.Views
{
    using System;
    using System.Windows;
    using System.Windows.Input;

    using QuareTix.PV.Main.ProgramConfiguration;
    using BravoMex.PV.Main.HelpController;

    /// <summary>
    /// Interaction logic for PVSolMapWindow.xaml.
    /// </summary>
    public partial class PVSolMapWindow
    {
        public PVSolMapWindow()
        {
            {
                this.InitializeComponent();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // The null-conditional call skips disposal when MapWindow is null; disposal runs
            // before base.OnClosed raises the Closed event.
            this.MapWindow?.Dispose();
            base.OnClosed(e);
        }
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
          if (e.Key == Key.F1)
          {
            new HelpController().ShowHelp(HelpIDs.MapSection);
          }
        }
        public static int Test = 0;
    }
}
