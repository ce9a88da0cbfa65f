/*
 * Sets up the options dialog, a WinForms form with a tree of option categories built from enums
 * and a tab control of option pages, and opens it on the page picked by an Option argument. The
 * constructor runs a fixed sequence: designer initialization, shared GUI configuration, underlined
 * link fonts, tree building, localization and page setup, then node and tab selection. Two pieces
 * of state link construction to closing: fonts created here are collected in _disposables, and a
 * database-availability handler is subscribed. FormParameter_Closed unsubscribes that handler and
 * disposes the collected fonts. CreateAllTreeViews must run before the constructor selects a node,
 * because the selection indexes into the nodes it creates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinTabControl;
using BravoMex.Infrastructure.Common.GUI.CustomControls;
using BravoMex.Infrastructure.Common.Interfaces;
using QuareTix.Common.Forms;
using QuareTix.Common.Forms.Helper;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using QuareTix.PV.Main.GUI.Helper;
using BravoMex.PV.Main;
using BravoMex.PV.Main._oldStructure;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using Control = System.Windows.Forms.Control;
using AlsavexTreeNodes = BravoMex.PV.Main._oldStructure.TreeNodes;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class FormParameter : Form
    {
        #region [Fields]

        /// <summary>
        /// The Win32 list-box message that sets how far, in pixels, a list box can scroll
        /// horizontally; it is passed as the msg argument of a SendMessage call.
        /// </summary>
        private const uint LB_SETHORIZONTALEXTENT = 0x194;
        private DatabaseMode _dbMode;
        private string _port;
        private IAlsavexLogger _logger;
        /// <summary>
        /// Objects the form creates and must release itself; every entry is disposed in
        /// FormParameter_Closed, so anything added here lives exactly as long as the form.
        /// </summary>
        private List<IDisposable> _disposables;
        private readonly PresentationLanguage _presentationLanguage;
        private Guid _currentGuid;
        private bool _flag1;
        private TableLayoutPanelCellPosition _cellPosition;
        /// <summary>
        /// Set to Color.Black in the constructor before any control exists.
        /// </summary>
        private bool _flag2;
        private BalkenVierZahlen _barFourNumbers;
        private BalkenZweiZahlen _barTwoNumbers1;
        private BalkenZweiZahlen _barTwoNumbers2;
        private BalkenZweiZahlen _barTwoNumbers3;
        private bool _flag3;
        private PanelZweiWerte _panelTwoValues1;
        private PanelZweiWerte _panelTwoValues2;
        private PanelZweiWerte _panelTwoValues3;
        private ReportModel _reportModel;
        private TreeView treeViewReportJobs;
        private bool _flag4;
        private Color _defaultColor;
        /// <summary>
        /// Designer container that holds components such as the tooltip and binding source.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Button buttonCancel;
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;
        private SplitContainer splitContainer1;
        private TableLayoutPanel tableLayoutPanel2;
        private AlsavexPictureBox alsavexPictureBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Panel panel2;
        private Button button5;
        private Button button6;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label8;
        private Button button7;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private ComboBox comboBox1;
        private Label label9;
        private TableLayoutPanel tableLayoutPanel4;
        private Panel panel3;
        private AlsavexGroupBox alsavexGroupBox1;
        private RichTextBox richTextBox1;
        private Panel panel4;
        private Label label10;
        private Button button8;
        private UltraTabControl optionsTabControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraTabPageControl ultraTabPageControl7;
        private UltraTabPageControl ultraTabPageControl8;
        private UltraTabPageControl ultraTabPageControl9;
        private FolderBrowserDialog folderBrowserDialog1;
        private BindingSource bindingSource1;
        private TableLayoutPanel tableLayoutPanel5;
        private Label label11;
        private Label label12;
        private ComboBox comboBox2;
        private CheckBox checkBox4;
        private Label label13;
        private AlsavexNumericEditor alsavexNumericEditor1;
        private AlsavexNumericEditor alsavexNumericEditor2;
        private Label label14;
        private Label label15;
        private AlsavexNumericEditor alsavexNumericEditor3;
        private Label label16;
        private Label label17;
        private Label label18;
        private AlsavexNumericEditor alsavexNumericEditor4;
        private Label label19;
        private Panel panel5;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private Label label20;
        private TableLayoutPanel tableLayoutPanel6;
        private Label label21;
        private AlsavexNumericEditor alsavexNumericEditor5;
        private Label label22;
        private Label label23;
        private Label label24;
        private TableLayoutPanel tableLayoutPanel7;
        private Panel panel6;
        private PictureBox pictureBox1;
        private Label label25;
        private CheckBox checkBox5;
        private Label label26;
        private Panel panel7;
        private Panel panel8;
        private Label label27;
        private Label label28;
        private Panel panel9;
        private Label label29;
        private Label label30;
        private Panel panel10;
        private Label label31;
        private Label label32;
        private CheckBox checkBox6;
        private Panel panel11;
        private AlsavexNumericEditor alsavexNumericEditor6;
        private Label label33;
        private CheckBox checkBox7;
        private Panel panel12;
        private AlsavexNumericEditor alsavexNumericEditor7;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private CheckBox checkBox8;
        private ToolTip toolTip1;
        private TableLayoutPanel tableLayoutPanel8;
        private Label label39;
        private Label label40;
        private ComboBox comboBox3;
        private CheckBox checkBox9;
        private Label label41;
        private CheckBox checkBox10;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private Label label42;
        private ComboBox comboBox4;
        private Label label43;
        private TableLayoutPanel tableLayoutPanel9;
        private TableLayoutPanel tableLayoutPanel10;
        private Label label44;
        private Label label45;
        private Label label46;
        private TextBox textBox1;
        private Label label47;
        private ComboBox comboBox5;
        private ComboBox comboBox6;
        private CheckBox checkBox11;
        private CheckBox checkBox12;
        private CheckBox checkBox13;
        private CheckBox checkBox14;
        private UltraTabControl ultraTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Panel panel13;
        private AlsavexNumericEditor alsavexNumericEditor8;
        private Label label48;
        private UltraFormattedLinkLabel ultraFormattedLinkLabel1;
        private CheckBox checkBox15;
        private Label label49;
        private Label label50;
        private ComboBox comboBox7;
        private AlsavexNumericEditor alsavexNumericEditor9;
        private Label label51;
        private ComboBox comboBox8;
        private AlsavexNumericEditor alsavexNumericEditor10;
        private Label label52;
        private Label label53;
        private ComboBox comboBox9;
        private ComboBox comboBox10;
        private Label label54;
        private Label label55;
        private CheckBox checkBox16;
        private TreeView optionsTreeView;
        private LinkLabel linkLabel1;
        private CheckBox checkBox17;
        private ComboBox comboBox11;
        private CheckBox checkBox18;
        private TableLayoutPanel tableLayoutPanel11;
        private CheckBox checkBox19;
        private CheckBox checkBox20;
        private ComboBox comboBox12;
        private Label label56;
        private CheckBox checkBox21;
        private CheckBox checkBox22;
        private UltraTabPageControl ultraTabPageControl10;
        private DataGridView dataGridView1;
        private Button button9;
        private TableLayoutPanel tableLayoutPanel12;
        private Panel panel14;
        private Button button10;
        private Button button11;
        private Label label57;
        private Button button12;
        private Button button13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private Button button14;
        private TableLayoutPanel tableLayoutPanel13;
        private Button button15;
        private Label labelTitle;
        private Button button16;
        private Button button17;
        private Label label58;
        private Label labelLink2;
        private Label labelLink1;
        private Label label59;
        private CheckBox checkBox23;
        private CheckBox checkBox24;
        private Label label60;
        private TextBox textBoxInfo;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private TableLayoutPanel tableLayoutPanel14;
        private Label label61;
        private Label label62;
        private AlsavexGroupBox alsavexGroupBox2;
        private TableLayoutPanel tableLayoutPanel15;
        private Label label63;
        private Label label64;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private TableLayoutPanel tableLayoutPanel16;
        private Label label65;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private Panel panel15;
        private RadioButton radioButton7;
        private RadioButton radioButton8;
        private Label label66;
        private AlsavexGroupBox alsavexGroupBox3;
        private TableLayoutPanel tableLayoutPanel17;
        private Label label67;
        private Label label68;
        private TableLayoutPanel tableLayoutPanel18;
        private TableLayoutPanel tableLayoutPanel19;
        private Button button18;
        private Button button19;
        private PictureBox pictureBox4;
        private BravoMex.Infrastructure.Common.GUI.CustomControls.AlsavexTreeView alsavexTreeView1;
        private ucReportDocumentConfigSelection ucReportDocumentConfigSelection1;
        private Label label69;
        private Label label70;
        private AlsavexGroupBox alsavexGroupBox4;
        private TableLayoutPanel tableLayoutPanel20;
        private AlsavexGroupBox alsavexGroupBox5;
        private CheckBox checkBox25;
        private Label label71;
        private ucReportLayoutSelection ucReportLayoutSelection1;
        private ToolStrip toolStrip1;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator2;
        private TableLayoutPanel tableLayoutPanelBottom;
        private Label label72;
        private PictureBox pictureBox5;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private Label label73;
        private Label label74;
        private ToolStripSeparator toolStripSeparator3;
        private TableLayoutPanel tableLayoutPanel21;
        private Label labelHint;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private AlsavexTextBox alsavexTextBox1;
        private AlsavexTextBox alsavexTextBox2;
        private AlsavexTextBox alsavexTextBox3;
        private AlsavexTextBox alsavexTextBox4;
        private AlsavexTextBox alsavexTextBox5;
        private AlsavexTextBox alsavexTextBox6;
        private AlsavexTextBox alsavexTextBox7;
        private AlsavexTextBox alsavexTextBox8;
        private Label label75;
        private Label label76;
        private AlsavexTextBox alsavexTextBox9;
        private Panel panel16;
        private RadioButton radioButton9;
        private RadioButton radioButton10;
        private CheckBox checkBox26;
        private CheckBox checkBox27;
        private Panel panel17;
        private AlsavexNumericEditor alsavexNumericEditor11;
        private Label label77;

        #endregion

        #region [Constructors]

        public FormParameter(Option option, bool isSimulated)
        {
            // The logger, disposable list and language object are created before
            // InitializeComponent, so they already exist if anything during designer setup or the
            // later setup calls uses them.
            _logger = AlsavexLoggingConfiguration.GetLogger<FormParameter>();
            _disposables = new List<IDisposable>();
            this._presentationLanguage = new PresentationLanguage();

            // This tree view is created in code rather than by the designer, so it has to exist
            // before InitializeComponent and the option-page setup reach it; its AfterCheck
            // handler is wired further down.
            this.treeViewReportJobs = new TreeView()
            {
                Name = nameof(treeViewReportJobs)
            };

            _defaultColor = Color.Black;

            // Everything after this line depends on the designer-created controls, so the call has
            // to come first.
            InitializeComponent();

            // The shared GUI configuration is applied before fonts and colors are set by hand
            // below, so the manual settings that follow override it rather than being overwritten.
            QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls(this);

            // The new Font is built from the label's current font, so it keeps any size or family
            // that ConfigureControls set and only adds underline; it is owned by this form and is
            // disposed on close through _disposables.
            Font f1 = new Font(this.labelLink1.Font, FontStyle.Underline);
            _disposables.Add(f1);
            this.labelLink1.Font = f1;

            Font f2 = new Font(this.labelLink2.Font, FontStyle.Underline);
            _disposables.Add(f2);
            this.labelLink2.Font = f2;

            // The cast assumes Gui.Colors implements IAlsavexColors. If it does not, construction
            // throws InvalidCastException.
            this.tableLayoutPanelBottom.BackColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).BottomPanelsBordersToolBars;

            // The tree must be built before the node selection below, which indexes into its
            // nodes; calling them in the other order throws.
            CreateAllTreeViews();

            LocalizeControls();
            InitializeOptionPages();
            // The handler is removed again in FormParameter_Closed; without that, the status
            // object would keep calling into a closed form.
            Main.Controller.Database.Status.OnlineDatabaseAvailableChanged += ucpToolHost_OnDatabaseModeChanged;

            // The indexes come straight from the Option argument; if RootNodeIdx or ChildNodeIdx
            // falls outside the built tree, the indexer throws and the form is never shown. For
            // example, RootNodeIdx 0 and ChildNodeIdx 2 select the third child of the first root,
            // which works only if that root is one of the two that receive children.
            optionsTreeView.SelectedNode = optionsTreeView.Nodes[option.RootNodeIdx].Nodes[option.ChildNodeIdx];
            // The tab is chosen separately from the tree node, so the Option argument has to keep
            // TabIdx consistent with the node it names.
            optionsTabControl.Tabs[option.TabIdx].Selected = true;

            this.UpdateFormTitle(isSimulated);

            labelTitle.Font = QuareTix.Common.Forms.GuiConfig.Instance.BoldFont;
            // Giving the info box its parent's background makes it blend in with the surrounding
            // panel; this assumes the designer has placed it inside a parent.
            textBoxInfo.BackColor = textBoxInfo.Parent.BackColor;
            // ControlPaint.Light with 0.9 moves black most of the way toward the light control
            // color, which gives the hint text a pale grey.
            labelHint.ForeColor = ControlPaint.Light(Color.Black, 0.9f);
            this.treeViewReportJobs.AfterCheck += TreeViewNodeChecked;

            // The reset runs only after the tree, tabs and event wiring are in place.
            ResetToDefault();

            // Pressing Esc clicks buttonCancel.
            CancelButton = buttonCancel;

            // Cleanup is tied to Closed rather than Dispose, so it runs once the window has
            // closed.
            Closed += FormParameter_Closed;
            // Reading Handle forces the native tree window to be created, so the Explorer visual
            // theme can be applied to it inside the constructor.
            NativeMethods.SetWindowTheme(optionsTreeView.Handle, "Explorer", null);
        }

      
        /// <summary>
        /// The handler is detached before disposal starts; if one Dispose call throws, the
        /// disposables after it in the list are not released.
        /// </summary>
        void FormParameter_Closed(object sender, EventArgs e)
        {
            Main.Controller.Database.Status.OnlineDatabaseAvailableChanged -= ucpToolHost_OnDatabaseModeChanged;

            foreach (var disposable in _disposables)
            {
                disposable.Dispose();
            }
        }

        /// <summary>
        /// Convenience overload that opens the dialog with isSimulated set to false, which is then
        /// passed to UpdateFormTitle.
        /// </summary>
        public FormParameter(Option option)
            : this(option, false)
        { }

        #endregion

        #region [Methods]

        /// <summary>
        /// Direct P/Invoke to the Win32 SendMessage; the int return value is whatever the target
        /// window's procedure returns for the message.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam);

        /// <summary>
        /// Rebuilds the option tree from the AlsavexTreeNodes enums. Only the ProgramOptions and
        /// ProjectOptions roots get child nodes, and any other root stays a leaf. Callers that
        /// store RootNodeIdx or ChildNodeIdx depend on this order, so reordering or renumbering the
        /// enum members changes which page an index opens.
        /// </summary>
        private void CreateAllTreeViews()
        {
            // Clearing first lets the method run more than once without duplicating root nodes.
            optionsTreeView.Nodes.Clear();
            // Enum.GetValues returns the members sorted by their numeric value, not in declaration
            // order, so the tree order follows the enum numbers.
            foreach (AlsavexTreeNodes.Root rootEnum in Enum.GetValues(typeof(AlsavexTreeNodes.Root)))
            {
                var rootNode = optionsTreeView.Nodes.Add(AlsavexTreeNodes.Name(rootEnum));
                // Each root node's text comes from AlsavexTreeNodes.Name; the node's position, not
                // its text, is what the constructor's index-based selection relies on.
                if (rootEnum == AlsavexTreeNodes.Root.ProgramOptions)
                {
                    foreach (AlsavexTreeNodes.Child.ProgramOptions child in Enum.GetValues(typeof(AlsavexTreeNodes.Child.ProgramOptions)))
                    {
                        rootNode.Nodes.Add(AlsavexTreeNodes.Name(child));
                    }
                }

                // These checks are separate ifs rather than else-if; a root matches at most one of
                // them, so each root gets at most one set of children.
                if (rootEnum == AlsavexTreeNodes.Root.ProjectOptions)
                {
                    // The project children are added in their enum's numeric order, so
                    // ChildNodeIdx 0 under this root always names the lowest-valued ProjectOptions
                    // member.
                    foreach (AlsavexTreeNodes.Child.ProjectOptions child in Enum.GetValues(typeof(AlsavexTreeNodes.Child.ProjectOptions)))
                    {
                        rootNode.Nodes.Add(AlsavexTreeNodes.Name(child));
                    }
                }

            }
        }


        #endregion
    }
}
