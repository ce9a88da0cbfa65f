namespace BravoMex.PV.WpfGUI.Views {
    public partial class DbUserIdsConfigEditIdUserControl : System.Windows.Controls.UserControl {
        public DbUserIdsConfigEditIdUserControl() {
            // Loads the XAML, which creates the TbDbUserId and TbName fields.
            this.InitializeComponent();
        }
    }
}
