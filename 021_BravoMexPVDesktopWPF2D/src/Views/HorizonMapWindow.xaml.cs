/*
 * Builds the horizon map window from its XAML, opens the map section help topic on F1, and
 * disposes the map control when the window closes.
 */
namespace BravoMex.PV.Desktop.WPF2D.Views
{
    using System;
    using System.Windows;
    using System.Windows.Input;

    using QuareTix.PV.Main.ProgramConfiguration;
    using BravoMex.PV.Main.HelpController;

    /// <summary>
    /// Interaction logic for HorizonMapWindow.xaml.
    /// </summary>
    public partial class HorizonMapWindow
    {
        public HorizonMapWindow()
        {
            {
                this.InitializeComponent();
            }
        }
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
          if (e.Key == Key.F1)
          {
            new HelpController().ShowHelp(HelpIDs.MapSection);
          }
        }

        protected override void OnClosed(EventArgs e)
        {
            // The null-conditional call skips disposal when MapWindow is null; disposal runs
            // before base.OnClosed raises the Closed event.
            this.MapWindow?.Dispose();
            base.OnClosed(e);
        }
    }
}
