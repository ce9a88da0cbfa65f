namespace BravoMex.PV.Desktop.WPF2D.Views
{

    /// <summary>
    /// Window for importing PV modules from PAN files; its layout and bindings live in the XAML,
    /// help and closing go through the view model's commands.
    /// </summary>
    public partial class ImportPanFilesWindow
    {
        public ImportPanFilesWindow()
        {
            InitializeComponent();
        }
    }

}
