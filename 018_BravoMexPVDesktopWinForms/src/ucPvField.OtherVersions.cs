// The controls and fields that the page's other-version partials (ucPvField.LoadAndDraw.cs, ucPvField.EventHandlers.cs)
// use and that no designer in any part declares (ucPvField.Designer.cs sets up the controls of
// another control; ucPvField.InitializeComponent.cs those declared in ucPvField.cs). They are
// created here so that the partials' code runs; they are not laid out on the page.
using System;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using BravoMex.PV.Main.ProjectManagement.Plans;
using Resources = BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class ucPvField
    {
        private TableLayoutPanel tlpMain = new TableLayoutPanel();
        private TableLayoutPanel tlpMountingSituation = new TableLayoutPanel();
        private Panel pnlFieldProperties = new Panel();
        private Panel pnlRoof = new Panel();
        private Panel pnlRoofData = new Panel();
        private Panel pnlRoofMountingSituation = new Panel();
        private Panel pnlFieldData = new Panel();
        private Panel pnlShading = new Panel();
        private Panel pnlHorizon = new Panel();
        private Panel pnlDegradation = new Panel();
        private Panel pnlBifacial = new Panel();
        private Panel pbDrawing = new Panel();
        private AlsavexPictureBox pbPhotoPlan = new AlsavexPictureBox();
        private AlsavexPictureBox pbPreview = new AlsavexPictureBox();
        private PictureBox pbPhotoPlanInfo = new PictureBox();
        private Button btnPhotoPlan = new Button();
        private ComboBox cboModule = new ComboBox();
        private Label lblMountingStructure = new Label();
        private Control ctlMountingStructure = new Control();
        private ToolStripButton tsbtnRename = new ToolStripButton();
        private ToolStripMenuItem tsmiRename = new ToolStripMenuItem();
        private ToolStripButton tsbtnDeleteSetting = new ToolStripButton();
        private ToolStripMenuItem tsmiDeleteSetting = new ToolStripMenuItem();

        private ContextMenuStrip mContextMenu;
        private string mPasteToolTip;
        private bool mIsDegradation => _isNew; // the other version's name for a degradation node being selected (TreeView1_AfterSelect)
        private bool mIsDeleting;
        private int _tabIndex;
        private object _vorEditText;
        private bool _isNew;

        /// <summary>
        /// Shows the photo plan picture enlarged in a window of its own (its tooltip says: click
        /// to enlarge).
        /// </summary>
        private void OnPhotoPlanClick(object sender, EventArgs e)
        {
            using (var form = new Form
            {
                Text = Resources.RS_PhotoPlan_FotovorschauDerDachbelegung,
                ClientSize = pbPhotoPlan.Image.Size,
                StartPosition = FormStartPosition.CenterParent
            })
            {
                form.Controls.Add(new PictureBox { Dock = DockStyle.Fill, Image = pbPhotoPlan.Image, SizeMode = PictureBoxSizeMode.Zoom });
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Takes the modules of the areas into the project's parts list, which is generated anew
        /// from the project.
        /// </summary>
        private void AddModulesToQuotation()
        {
            new StuecklistenController(ProjectController.ProjectModel).GenerateStueckliste();
        }
    }
}
