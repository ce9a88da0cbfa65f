using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using QuareTix.Common.Logger;
using QuareTix.PV.Main.GUI.Helper;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using BravoMex.Infrastructure.Common.GUI.CustomControls;
using BravoMex.PV.Models.Enums;
// ReSharper disable LocalizableElement

namespace BravoMex.PV.GUI
{
  /// <summary>
  /// Form for displaying program settings.
  /// </summary>
  // ReSharper disable UseNameofExpression
  public partial class FormParameter : Form
  {
    private DatabaseMode _databaseModeFromControl;
    private string _tempSuchtext;
    private readonly IAlsavexLogger _logger = AlsavexLoggingConfiguration.GetLogger<FormParameter>();
    private readonly List<IDisposable> _disposables = new List<IDisposable>();
    private readonly PresentationLanguage _presentationLanguage = new PresentationLanguage();
    private Guid _cultureID = Guid.Empty;
    private bool _noHelpPage;
    private TableLayoutPanelCellPosition _cellPositionList;
    private bool _stopEvenCheckedTab;

    #region Variables

    private BalkenVierZahlen _simulatedCurentBar;
    private BalkenZweiZahlen _feedEnergyVsCost;
    private BalkenZweiZahlen _feedInReturnVsInvestionBar;
    private BalkenZweiZahlen _savingsRelatedToInvestment;
    private bool _isSimulated;
    private PanelZweiWerte _panelZweiWerte;
    private PanelZweiWerte _panelZweiWerteProjectInformationCosts;
    private PanelZweiWerte _panelZweiWertePlantParameter;
    private Color _notSetTextColor = Color.DimGray;
    private Color _standardTextColor = Color.Black;
    private Color _invalidEntryBack = ControlPaint.Light(Color.Black, 0.9f);
    private Color _standardBack = Color.Black;
    private bool _simulationChanged;

    #endregion

    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private Panel panel1;
    private Button buttonSchlieen;
    private Button button1;
    private Button button2;
    private Button button3;
    private Button button4;
    private SplitContainer splitContainer1;
    private TableLayoutPanel tableLayoutPanel2;
    private UltraTextEditor ultraTextEditor1;
    private AlsavexPictureBox alsavexPictureBox1;
    private UltraTextEditor ultraTextEditor2;
    private UltraTextEditor ultraTextEditor3;
    private UltraTextEditor ultraTextEditor4;
    private UltraTextEditor ultraTextEditor5;
    private UltraTextEditor ultraTextEditor6;
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label5;
    private Label label6;
    private Label label7;
    private UltraTextEditor ultraTextEditor7;
    private UltraTextEditor ultraTextEditor8;
    private Label label8;
    private Panel panel2;
    private Button button5;
    private Button button6;
    private TableLayoutPanel tableLayoutPanel3;
    private Label label9;
    private Button button7;
    private UltraTextEditor ultraTextEditor9;
    private CheckBox checkBox1;
    private CheckBox checkBox2;
    private CheckBox checkBox3;
    private ComboBox comboBox1;
    private Label label10;
    private TableLayoutPanel tableLayoutPanel4;
    private Panel panel3;
    private AlsavexGroupBox alsavexGroupBox1;
    private RichTextBox richTextBox1;
    private Panel panel4;
    private Label label11;
    private Button button8;
    private UltraTabControl UltraTabControlParameter;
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
    private Label label12;
    private Label label13;
    private ComboBox comboBox2;
    private CheckBox checkBox4;
    private Label label14;
    private AlsavexNumericEditor alsavexNumericEditor1;
    private AlsavexNumericEditor alsavexNumericEditor2;
    private Label label15;
    private Label label16;
    private AlsavexNumericEditor alsavexNumericEditor3;
    private Label label17;
    private Label label18;
    private Label label19;
    private AlsavexNumericEditor alsavexNumericEditor4;
    private Label label20;
    private Panel panel5;
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private Label label21;
    private TableLayoutPanel tableLayoutPanel6;
    private Label label22;
    private AlsavexNumericEditor alsavexNumericEditor5;
    private Label label23;
    private CheckBox checkBox5;
    private Label label24;
    private Label label25;
    private TableLayoutPanel tableLayoutPanel7;
    private Panel panel6;
    private PictureBox pictureBox1;
    private Label label26;
    private CheckBox checkBox6;
    private Label label27;
    private Panel panel7;
    private Panel panel8;
    private Label label28;
    private Label label29;
    private Panel panel9;
    private Label label30;
    private Label label31;
    private Panel panel10;
    private Label label32;
    private Label label33;
    private CheckBox checkBox7;
    private Panel panel11;
    private AlsavexNumericEditor alsavexNumericEditor6;
    private Label label34;
    private CheckBox checkBox8;
    private Panel panel12;
    private AlsavexNumericEditor alsavexNumericEditor7;
    private Label label35;
    private Label label36;
    private Label label37;
    private Label label38;
    private Label label39;
    private CheckBox checkBox9;
    private ToolTip toolTip1;
    private TableLayoutPanel tableLayoutPanel8;
    private Label label40;
    private Label label41;
    private ComboBox comboBox3;
    private CheckBox checkBox10;
    private Label label42;
    private CheckBox checkBox11;
    private RadioButton radioButton3;
    private RadioButton radioButton4;
    private Label label43;
    private ComboBox comboBox4;
    private Label label44;
    private TableLayoutPanel tableLayoutPanel9;
    private TableLayoutPanel tableLayoutPanel10;
    private Label label45;
    private Label label46;
    private Label label47;
    private TextBox textBox1;
    private Label label48;
    private ComboBox comboBox5;
    private ComboBox comboBox6;
    private CheckBox checkBox12;
    private CheckBox checkBox13;
    private CheckBox checkBox14;
    private CheckBox checkBox15;
    private UltraTabControl ultraTabControl1;
    private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
    private Panel panel13;
    private AlsavexNumericEditor alsavexNumericEditor8;
    private Label label49;
    private UltraFormattedLinkLabel ultraFormattedLinkLabel1;
    private CheckBox checkBox16;
    private Label label50;
    private Label label51;
    private ComboBox comboBox7;
    private AlsavexNumericEditor alsavexNumericEditor9;
    private Label label52;
    private ComboBox comboBox8;
    private AlsavexNumericEditor alsavexNumericEditor10;
    private Label label53;
    private Label label54;
    private ComboBox comboBox9;
    private ComboBox comboBox10;
    private Label label55;
    private Label label56;
    private CheckBox checkBox17;
    private TreeView treeView1;
    private LinkLabel linkLabel1;
    private CheckBox checkBox18;
    private ComboBox comboBox11;
    private CheckBox checkBox19;
    private AlsavexTreeView alsavexTreeView1;
    private ComboBox comboBox12;
    private Label label57;
    private CheckBox checkBox20;
    private AlsavexGroupBox alsavexGroupBox2;
    private TableLayoutPanel tableLayoutPanel11;
    private AlsavexGroupBox alsavexGroupBox3;
    private AlsavexGroupBox alsavexGroupBox4;
    private TableLayoutPanel tableLayoutPanel12;
    private CheckBox checkBox21;
    private CheckBox checkBox22;
    private ComboBox comboBox13;
    private Label label58;
    private CheckBox checkBox23;
    private CheckBox checkBox24;
    private TableLayoutPanel tableLayoutPanel13;
    private Button button9;
    private Button button10;
    private PictureBox pictureBox2;
    private UltraTabPageControl ultraTabPageControl10;
    private DataGridView dataGridView1;
    private Button button11;
    private TableLayoutPanel tableLayoutPanel14;
    private Panel panel14;
    private Button button12;
    private Button button13;
    private Label label59;
    private Button button14;
    private Button button15;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    private Button button16;
    private TableLayoutPanel tableLayoutPanel15;
    private Button button17;
    private Label label_Status;
    private Button button18;
    private Button button19;
    private Label label60;
    private Label labelUserTextLink;
    private Label labelTitleLink;
    private Label label61;
    private CheckBox checkBox25;
    private CheckBox checkBox26;
    private Label label62;
    private TextBox multiLineTextUpdate;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem toolStripMenuItem1;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem toolStripMenuItem2;
    private ToolStripMenuItem toolStripMenuItem3;
    private TableLayoutPanel tableLayoutPanel16;
    private Label label63;
    private Label label64;
    private AlsavexGroupBox alsavexGroupBox5;
    private TableLayoutPanel tableLayoutPanel17;
    private Label label65;
    private Label label66;
    private PictureBox pictureBox3;
    private PictureBox pictureBox4;
    private TableLayoutPanel tableLayoutPanel18;
    private Label label67;
    private RadioButton radioButton5;
    private RadioButton radioButton6;

    /// <summary>
    /// Constructor.
    /// </summary>
    public FormParameter(BravoMex.PV.Main._oldStructure.Option option, bool isSimulated)
    {
      InitializeComponent();

      GuiConfig.Instance.ConfigureControls(this);

      var fu = new Font(labelTitleLink.Font, FontStyle.Underline);
      _disposables.Add(fu);
      labelTitleLink.Font = fu;

      fu = new Font(labelUserTextLink.Font, FontStyle.Underline);
      _disposables.Add(fu);
      labelUserTextLink.Font = fu;

      InitTreeView();

      SetTooltip();

      SetLanguage();

      BravoMex.PV.Main.Controller.Database.Status.OnlineDatabaseAvailableChanged += HandleOnlineDatabaseAvailableChangedEvent;

      treeView1.SelectedNode = treeView1.Nodes[option.RootNodeIdx].Nodes[option.ChildNodeIdx];
      UltraTabControlParameter.Tabs[option.TabIdx].Selected = true;

      FillOptionDataBasedOnControlElements(isSimulated);

      label_Status.Font = GuiConfig.Instance.BoldFont; //Show in bold font, the main screen
      multiLineTextUpdate.BackColor = multiLineTextUpdate.Parent.BackColor; //Same background color as parent
      ShowTabIfChecked();

      CancelButton = buttonSchlieen; //ESC-Key means dialog was canceled

      Closed += OnClosing_Db;
#if !NET60
      QuareTix.Common.Helper.NativeMethods.SetWindowTheme(treeView1.Handle, "Explorer", null);
#endif
    }

    private void OnClosing_Db(object sender, EventArgs e)
    {
      BravoMex.PV.Main.Controller.Database.Status.OnlineDatabaseAvailableChanged -= HandleOnlineDatabaseAvailableChangedEvent;
      foreach (var disposable in _disposables)
      {
        disposable.Dispose();
      }
    }

    public FormParameter(BravoMex.PV.Main._oldStructure.Option option) : this(option, false)
    {
    }

    private void InitTreeView()
    {
      treeView1.Nodes.Clear();

      foreach (BravoMex.PV.Main._oldStructure.TreeNodes.Root rn in System.Enum.GetValues(typeof(BravoMex.PV.Main._oldStructure.TreeNodes.Root)))
      {
        TreeNode n = treeView1.Nodes.Add(BravoMex.PV.Main._oldStructure.TreeNodes.Name(rn));

        // Hauptoptionen
        if (rn == BravoMex.PV.Main._oldStructure.TreeNodes.Root.Options)
        {
          foreach (BravoMex.PV.Main._oldStructure.TreeNodes.Child.ProgramOptions cn in System.Enum.GetValues(typeof(BravoMex.PV.Main._oldStructure.TreeNodes.Child.ProgramOptions)))
            n.Nodes.Add(BravoMex.PV.Main._oldStructure.TreeNodes.Name(cn));
        }

        // Projektoptionen
        if (rn == BravoMex.PV.Main._oldStructure.TreeNodes.Root.Projektoptionen)
        {
          foreach (BravoMex.PV.Main._oldStructure.TreeNodes.Child.ProjectOptions cn in System.Enum.GetValues(typeof(BravoMex.PV.Main._oldStructure.TreeNodes.Child.ProjectOptions)))
            n.Nodes.Add(BravoMex.PV.Main._oldStructure.TreeNodes.Name(cn));
        }
      }
    }

    [DllImport("user32.dll")]
    private static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);
  }
}
