/*
 * Lets the user edit the project's list of battery-system groups: a tree lists the groups, and the
 * selected group's product, pack count, inverter connection and time-control state are shown
 * beside it. Two bar charts compare the group's battery power and energy with inverter power, peak
 * load, consumption and electric cars. selectedIndex picks the group from
 * BatterySystemModel.ListOfBatterySystems. The tree selection and the new, duplicate, delete,
 * copy, paste and apply-for-all commands change the list or that index and then call
 * LoadController, which rebuilds every control. LoadPage must run first so the fast-selection
 * control and connection combo box exist. The combo box's index map is rebuilt before each chart
 * redraw, because the power chart reads it.
 */
namespace BravoMex.PV.Desktop.WinForms;
using ProjectModel = BravoMex.PV.Models.ProjectModel;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Logger;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.Inverter;
using QuareTix.PV.Main.Visual3D;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;
using BravoMex.PV.Models.ViewModels;
using Point = System.Drawing.Point;

public partial class ucBatterySystem : QuareTix.PV.Main.WorkflowManager.Page
{
    /// <summary>
    /// Used to log exceptions caught while the power chart is built.
    /// </summary>
    private readonly IAlsavexLogger logger;
    /// <summary>
    /// Recreated by InitComponents on each LoadController and bound to the selected group's
    /// product. Its ProductHasChanged event writes the chosen product back into that group.
    /// </summary>
    private ucFastSelection<ProductsBatterySystemOngrid> ucFastSelectionKomponenten;
    private readonly BatterySystemCalculator batteryCalculator = new();
    /// <summary>
    /// Maps a combo box item index to zero-based (inverter array, inverter in array, MPP) indices;
    /// MPP is 0 when entries are per inverter. Rebuilt by FillConnectInverterCombobox. For example,
    /// two arrays with one inverter each, listed per inverter, give 0 -&gt; (0,0,0) and 1 -&gt;
    /// (1,0,0).
    /// </summary>
    private Dictionary<int, (int Verschaltung, int Wechselrichter, int Mppt)> comboboxBatterySystemConnectionWechselrichterController = new();
    /// <summary>
    /// True while the tree or the fast-selection control is being rebuilt, so treeView1_AfterSelect
    /// ignores the selections made in code.
    /// </summary>
    private bool updateTreeview;
    /// <summary>
    /// Index of the selected group in ListOfBatterySystems, which is also the tree node's index.
    /// The BatterySystemModelData getter resets it to 0 once it points past the end of the list.
    /// </summary>
    private int selectedIndex = 0;
    /// <summary>
    /// Holds the values stored by "copy values". Until then it is null, which keeps paste disabled
    /// in UpdateToolboxAndContextmenu.
    /// </summary>
    private BatterySystemModelData originalBatterySystemController;
    /// <summary>
    /// Name a node had when a rename began. treeView1_AfterLabelEdit puts it back if the edit ends
    /// with an empty or null label.
    /// </summary>
    private string systemOldName = Resources.RS_Gruppe;

    /// <summary>
    /// The logger is fetched before InitializeComponent. InitializeTexts must come after it,
    /// because it overwrites the designer texts and positions a label using the designer-created
    /// button.
    /// </summary>
    public ucBatterySystem(string caption)
        : base(caption)
    {
        this.logger = AlsavexLoggingConfiguration.GetLogger<ucBatterySystem>();

        this.InitializeComponent();

        this.InitializeTexts();
    }

    /// <summary>
    /// Expression-bodied, so each access goes through the current project model held by
    /// ProjectController.
    /// </summary>
    BatterySystemModel BatterySystemModel
        => this.Project.BatterySystemModel;

    ProjectModel Project
        => QuareTix.PV.Main.ProjectController.ProjectModel;

    /// <summary>
    /// Resolves the selected group on every access and writes selectedIndex back to 0 when the list
    /// has shrunk below it. For example, with index 3 and two groups it returns group 0. The code
    /// assumes at least one group exists, and deleting refuses to remove the last one.
    /// </summary>
    BatterySystemModelData BatterySystemModelData
    {
        get
        {
            if (this.selectedIndex >= this.BatterySystemModel.ListOfBatterySystems.Count)
            {
                this.selectedIndex = 0;
            }

            return this.BatterySystemModel.ListOfBatterySystems[this.selectedIndex];
        }
    }

    /// <summary>
    /// The setter replaces only the product of the selected group; the group's name, count and
    /// connection stay.
    /// </summary>
    ProductsBatterySystemOngrid BatterySystem
    {
        get => this.BatterySystemModelData.BatterySystem;
        set => this.BatterySystemModelData.BatterySystem = value;
    }

    /// <summary>
    /// Replaces the designer's fixed texts and tooltips with resource strings for the current
    /// language.
    /// </summary>
    private void InitializeTexts()
    {
        this.alsavexGroupBoxInformation.Text = Resources.RS_Information;
        this.alsavexGroupBoxBatterie.Text = Resources.RS_Batterie;
        this.alsavexGroupBox5.Text = Resources.RS_Batteriewechselrichter;
        this.labelTextName.Text = Resources.RS_Name;
        this.labelTextNennspannung.Text= Resources.RS_Nennspannung;
        this.labelTextTyp.Text = Resources.RS_Typ;
        this.labelTextAnzahlBatterieSysteme.Text = Resources.RS_AnzahlBatterieSysteme;
        this.labelTextBatterieenergieC10.Text = Resources.RS_NutzbareBatteriekapazitaetC10;
        this.labelTextWertBatterieenergieC10.Text = Resources.RS_Wert;
        this.labelTextBatteriekapazitaetC10.Text = Resources.RS_BatteriekapazitaetC10;
        this.labelTextAnschlussleistung.Text = Resources.RS_Anschlussleistung;
        this.labelTextWertAnschlussleistung.Text = Resources.RS_Wert;
        this.labelTextEntladeleistung.Text = Resources.RS_Entladeleistung;
        this.labelTextLadeleistung.Text = Resources.RS_Ladeleistung;
        this.labelTextNennleistung.Text = Resources.RS_Nennleistung;
        this.labelTextAnzahlBatterien.Text = Resources.RS_AnzahlBatterien;
        this.labelTextMaxSOC.Text = Resources.RS_MaxSOC;
        this.labelTextMinSOC.Text = Resources.RS_MinSOC;
        this.labelTextBatteriespannung.Text = Resources.RS_Batteriespannung;
        this.toolBarButtonNeu.ToolTipText = Resources.RS_Neu;
        this.toolBarButtonKopie.ToolTipText = Resources.RS_Kopie;
        this.toolBarButtonLoeschen.ToolTipText = Resources.RS_Loeschen;
        this.toolBarErrorSolutionButton.ToolTipText = Resources.RS_WertePruefen;

        this.alsavexGroupBoxComponentSelection.Text = Resources.RS_BattSpSystemMitBattWR;
        this.toolStripButtonNeu.ToolTipText = Resources.RS_Neu;
        this.toolStripButtonRename.ToolTipText = Resources.RS_Umbenennen;
        this.toolStripButtonKopie.ToolTipText = Resources.RS_Duplizieren;
        this.toolStripButtonLoeschen.ToolTipText = Resources.RS_Loeschen;
        this.toolStripButtonApplyForAll.ToolTipText = Resources.RS_BatterieSystemFürAlleÜbernehmen;
        this.toolStripButtonCopy.ToolTipText = Resources.RS_BatterieSystemWerteKopieren;
        this.toolStripButtonPaste.ToolTipText = Resources.RS_BatterieSystemWerteEinfuegen;

        this.kontextMenuStripNeu.Text = Resources.RS_Neu;
        this.kontextMenuStripUmbenennen.Text = Resources.RS_Umbenennen;
        this.kontextMenuStripDuplizieren.Text = Resources.RS_Duplizieren;
        this.kontextMenuStripLoesschen.Text = Resources.RS_Loeschen;
        this.kontextMenuStripBSFuerAlle.Text = Resources.RS_BatterieSystemFürAlleÜbernehmen;
        this.kontextMenuStripBSKopieren.Text = Resources.RS_BatterieSystemWerteKopieren;
        this.kontextMenuStripBSEinfuegen.Text = Resources.RS_BatterieSystemWerteEinfuegen;

        this.labelTextZeitsteuerung.Text = Resources.RS_Zeitsteuerung;
        this.buttonZeitsteuerung.Text = Resources.RS_Bearbeiten;

        // The button auto-sizes to its localized text, so the status label is placed 5 pixels past
        // its right edge. A button at X=3 with width 121 puts the label at X=129.
        this.labelAktivInaktiv.Location = new Point(this.buttonZeitsteuerung.Location.X + this.buttonZeitsteuerung.Width + 5, this.labelAktivInaktiv.Location.Y);
    }

    /// <summary>
    /// InitComponents1 sets up the connection combo box and tooltip. LoadController then rebuilds
    /// the whole view for the selected group, and this creates the fast-selection control a second
    /// time.
    /// </summary>
    public override void LoadPage()
    {
        base.LoadPage();

        this.InitComponents1();
        this.LoadController();
    }

    /// <summary>
    /// Rebuilds the tree from the group list in list order, so each node's Index, key and Tag equal
    /// its list index, and then selects the node at selectedIndex. updateTreeview is held true
    /// throughout, so the programmatic selection does not start another LoadController.
    /// </summary>
    public void LoadTreeview()
    {
        this.updateTreeview = true;
        this.treeViewSelectBatterySystemController.SuspendLayout();

        // A new image list is created on every rebuild; all nodes use the single "BatterieSystem"
        // image.
        ImageList imageList = new();
        imageList.Images.Add("BatterieSystem", Images.batteriesystem);

        this.treeViewSelectBatterySystemController.Nodes.Clear();
        this.treeViewSelectBatterySystemController.LabelEdit = false;

        this.treeViewSelectBatterySystemController.ImageList = imageList;
        int i = 0;
        foreach (BatterySystemModelData batterySystem in this.BatterySystemModel.ListOfBatterySystems)
        {
            string name = batterySystem.Name;

            TreeNode treeNode = this.treeViewSelectBatterySystemController.Nodes.Add(i.ToString(), name);
            treeNode.ImageKey = "BatterieSystem";
            treeNode.Text = name;
            treeNode.Tag = i;
            i++;
        }

        // This lookup assumes selectedIndex is within the rebuilt node list.
        this.treeViewSelectBatterySystemController.SelectedNode = this.treeViewSelectBatterySystemController.Nodes[this.selectedIndex];

        this.treeViewSelectBatterySystemController.ResumeLayout();
        // Each handler is removed before it is added, so repeated rebuilds leave exactly one
        // subscription per event.
        this.treeViewSelectBatterySystemController.NodeMouseDoubleClick -= this.treeView1_NodeMouseDoubleClick;
        this.treeViewSelectBatterySystemController.NodeMouseDoubleClick += this.treeView1_NodeMouseDoubleClick;
        this.treeViewSelectBatterySystemController.KeyDown -= this.treeView1_KeyDown;
        this.treeViewSelectBatterySystemController.KeyDown += this.treeView1_KeyDown;
        this.treeViewSelectBatterySystemController.AfterLabelEdit -= this.treeView1_AfterLabelEdit;
        this.treeViewSelectBatterySystemController.AfterLabelEdit += this.treeView1_AfterLabelEdit;
        this.treeViewSelectBatterySystemController.AfterSelect -= this.treeView1_AfterSelect;
        this.treeViewSelectBatterySystemController.AfterSelect += this.treeView1_AfterSelect;
        this.updateTreeview = false;
    }

    /// <summary>
    /// Starts an in-place rename of the selected node. Its old text is stored first so
    /// treeView1_AfterLabelEdit can restore it.
    /// </summary>
    private void SelectedIndexInTreeviewChangeName()
    {
        this.treeViewSelectBatterySystemController.LabelEdit = true;

        this.systemOldName = this.treeViewSelectBatterySystemController.SelectedNode.Text;
        this.treeViewSelectBatterySystemController.SelectedNode.BeginEdit();
    }

    /// <summary>
    /// F2 starts a rename, the same path as the toolbar and context-menu rename commands.
    /// </summary>
    private void treeView1_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F2)
        {
            this.SelectedIndexInTreeviewChangeName();
        }
    }

    /// <summary>
    /// Commits or rejects an in-place rename. WinForms passes a null Label when the user cancels or
    /// leaves the text unchanged. That case, like an empty label, restores systemOldName and
    /// cancels the edit. A non-empty label is written to the group at the node's index and editing
    /// is switched off again.
    /// </summary>
    private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Label))
        {
            this.treeViewSelectBatterySystemController.SelectedNode.Text = this.systemOldName;

            this.treeViewSelectBatterySystemController.LabelEdit = false;
            this.treeViewSelectBatterySystemController.SelectedNode.EndEdit(false);

            this.UpdateStatusPanel();

            e.CancelEdit = true;
            return;
        }

        // Node index equals list index because LoadTreeview adds one top-level node per group in
        // list order.
        int index = this.treeViewSelectBatterySystemController.SelectedNode.Index;
        this.BatterySystemModel.ListOfBatterySystems[index].Name = e.Label;

        this.treeViewSelectBatterySystemController.LabelEdit = false;

        // Ends any edit still open on any node, so no label stays in edit mode after LabelEdit is
        // turned off.
        foreach (TreeNode treeNode in this.treeViewSelectBatterySystemController.Nodes)
        {
            treeNode.EndEdit(false);
        }

        this.UpdateStatusPanel();
    }

    /// <summary>
    /// Double-click renames only nodes without children, which covers every node this tree creates.
    /// Unlike SelectedIndexInTreeviewChangeName it does not store systemOldName, so an emptied
    /// label falls back to the name stored by the last F2 or rename command, or to the initial
    /// resource text.
    /// </summary>
    private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
    {
        if (this.treeViewSelectBatterySystemController.SelectedNode.Nodes.Count == 0)
        {
            this.treeViewSelectBatterySystemController.LabelEdit = true;

            this.treeViewSelectBatterySystemController.SelectedNode.BeginEdit();
        }
    }

    /// <summary>
    /// With a single group, delete, apply-for-all, copy values and paste are disabled. Paste
    /// additionally needs stored values. New, rename and duplicate are not changed here.
    /// </summary>
    private void UpdateToolboxAndContextmenu()
    {
        bool enable = this.BatterySystemModel.ListOfBatterySystems.Count > 1;
        this.toolStripButtonLoeschen.Enabled = enable;
        this.toolStripButtonApplyForAll.Enabled = enable;
        this.toolStripButtonPaste.Enabled = enable && this.originalBatterySystemController != null;
        this.toolStripButtonCopy.Enabled = enable;
        this.kontextMenuStripLoesschen.Enabled = enable;
        this.kontextMenuStripBSFuerAlle.Enabled = enable;
        this.kontextMenuStripBSEinfuegen.Enabled = enable && this.originalBatterySystemController != null;
    }

    /// <summary>
    /// Only favorites of grid-connected battery systems matter to this page; other entry types
    /// return before the base call.
    /// </summary>
    public override void OnFavoritesChanged(DbEntryType dbEntryType)
    {
        if (dbEntryType != DbEntryType.BatterySystemGridConnected)
        {
            return;
        }

        base.OnFavoritesChanged(dbEntryType);

        this.ucFastSelectionKomponenten.OnFavoritesChanged();
    }

    /// <summary>
    /// Builds a fresh view model around the selected group's product on each call. Callers read
    /// NominalPower, MaxCharge, MaxDischarge and the SOC values from it.
    /// </summary>
    private ProductBatterySystemViewModel<ProductsBatterySystemOngrid> CreateViewModelProduktBatterySystem()
    {
        ProductBatterySystemViewModel<ProductsBatterySystemOngrid> productsBatterySystem = new();
        productsBatterySystem.SetViewModel(this.BatterySystem);

        return productsBatterySystem;
    }

    /// <summary>
    /// Replaces whatever the panel held with a new fast-selection control for the current product.
    /// The updateTreeview flag is held while this happens.
    /// </summary>
    private void InitComponents()
    {
        this.updateTreeview = true;
        this.ucFastSelectionKomponenten = new ucFastSelection<ProductsBatterySystemOngrid>(this.BatterySystem);
        this.ucFastSelectionKomponenten.Dock = DockStyle.Fill;
        this.panelComponenteSelection.Controls.Clear();
        this.panelComponenteSelection.Controls.Add(this.ucFastSelectionKomponenten);
        this.ucFastSelectionKomponenten.ProductHasChanged -= this.ucFastSelection_ProductChanged;
        this.ucFastSelectionKomponenten.ProductHasChanged += this.ucFastSelection_ProductChanged;
        this.updateTreeview = false;
    }

    private void ucFastSelection_ProductChanged(object sender, ProductsBatterySystemOngrid productBatterySystem)
    {
        // The coupling is compared before the product is replaced, because afterwards both sides
        // would be the new product.
        bool hasNewConnection = this.BatterySystem.Coupling != productBatterySystem.Coupling;

        this.BatterySystem = productBatterySystem;

        // Only 3D projects, and only when the coupling type actually changed, re-read and re-check
        // the 3D data.
        if (this.Project.SystemTypeInfo.Has3D && hasNewConnection)
        {
            new Visual3DXmlReader().Read3DAndImportToPVSOLAndThenCheck();
        }

        // LoadController also recreates the fast-selection control that raised this event.
        this.LoadController();
        this.UpdateStatusPanel();

        ErrorController.Instance.CollectErrorsAndSend();
    }

    /// <summary>
    /// One-time setup called from LoadPage. It sets the pack count, builds the fast-selection
    /// control, sets the coupling and connection captions, fills the connection combo box and sets
    /// the count again, then attaches the help tooltip.
    /// </summary>
    private void InitComponents1()
    {
        this.InsertTimeControlFields();

        this.InitComponents();

        this.labelTextMinSOC.Text = Resources.RS_MinSOC;
        this.labelTextMaxSOC.Text = Resources.RS_MaxSOC;
        this.labelTextArtDerKopplung.Text = Resources.RS_ArtDerKopplung;
        this.labelTextAngeschlossenAnWR.Text = Resources.RS_AngeschlossenAnWR;

        this.FillConnectInverterCombobox();
        this.InsertTimeControlFields();

        // The tooltip attached to the help icon carries both explanatory texts, separated by a
        // line break.
        ToolTip toolTip = new();
        toolTip.SetToolTip(this.pictureBoxBatSysConToolTip, Resources.RS_DcGekoppelteBatSysUnd3DWechselrichter + Environment.NewLine + Resources.RS_DcGekoppelteBatteriesystemeAn3DWRTooltip);
    }

    /// <summary>
    /// Rebuilds the connection combo box and its index map for the selected group. AC coupling
    /// hides the whole row and leaves the map empty. Generator-side DC coupling lists one entry per
    /// occupied MPP of each inverter; other couplings list one entry per inverter. The loops count
    /// arrays and inverters from 1 for display but store zero-based indices in the map. Entries
    /// whose coupling IsBatDcDcCouplingToInverterMpp rejects still appear, prefixed with the "not
    /// possible" text.
    /// </summary>
    private void FillConnectInverterCombobox()
    {
        this.comboboxBatterySystemConnectionWechselrichterController = new();
        bool showInverterConnection = !this.BatterySystemModelData.IsAcCoupling;

        int rowIndex = this.tableLayoutPanel6.GetRow(this.labelTextAngeschlossenAnWR);
        // A height of 0 collapses the row; 30 matches the designer's absolute row height.
        this.tableLayoutPanel6.RowStyles[rowIndex].Height = showInverterConnection ? 30 : 0;
        this.comboBoxBatSystemConnection.Enabled = !this.BatterySystemModelData.IsAcCoupling;
        this.comboBoxBatSystemConnection.Visible = !this.BatterySystemModelData.IsAcCoupling;
        this.pictureBoxBatSysConToolTip.Enabled = !this.BatterySystemModelData.IsAcCoupling;
        this.pictureBoxBatSysConToolTip.Visible = !this.BatterySystemModelData.IsAcCoupling;

        if (showInverterConnection)
        {
            this.comboBoxBatSystemConnection.Items.Clear();

            // Decides between per-MPP entries and per-inverter entries.
            bool hasDCIntermediateCircuitWithMpp = this.BatterySystemModelData.IsDcCouplingGenerator;

            int id1 = 1;

            foreach (WRVerschaltung inverterArray in this.Project.AllInverterModel.Data.Verschaltungen)
            {
                int id2 = 1;
                foreach (WrModel inverter in inverterArray)
                {
                    // Arguments are zero-based, so the one-based display counters are reduced by
                    // 1.
                    string info = this.IsBatDcDcCouplingToInverterMpp(id1 - 1, id2 - 1) ? string.Empty : Resources.RS_NichtMoeglich + ": ";

                    string text = string.Format(CultureInfo.CurrentCulture,
                                                "{0} ",
                                                Resources.RS_Verschaltung) + id1;

                    if (hasDCIntermediateCircuitWithMpp)
                    {
                        int mppNumber = 1;
                        foreach (var mppConfig in inverter.GetMppListe())
                        {
                            // MPPs reported as free get no entry, but mppNumber still advances, so
                            // numbering follows the inverter's MPP positions. With MPP 1 free and
                            // MPP 2 used, the only entry reads "MPP 2" and maps to MPP index 1.
                            if (!mppConfig.IsFree)
                            {
                                this.comboBoxBatSystemConnection.Items.Add(info + text + " " + Resources.RS_MPP + " " + mppNumber +
                                                                           " " + inverter.GetShortDescriptionWithQuantityAndName(id2, Resources.RS_Wechselrichter));
                                // The key is the index of the item just added, which is the last
                                // one.
                                this.comboboxBatterySystemConnectionWechselrichterController.Add(this.comboBoxBatSystemConnection.Items.Count - 1,
                                                                                       (id1 - 1, id2 - 1, mppNumber - 1));
                            }

                            mppNumber++;
                        }
                    }
                    else
                    {
                        this.comboBoxBatSystemConnection.Items.Add(info + text + inverter.GetShortDescriptionWithQuantityAndName(id2, Resources.RS_Wechselrichter));
                        this.comboboxBatterySystemConnectionWechselrichterController.Add(this.comboBoxBatSystemConnection.Items.Count - 1, (id1 - 1, id2 - 1, 0));
                    }

                    id2++;
                }

                id1++;
            }

            // A negative stored index, or an empty list, leaves the combo box without a selection.
            if (this.BatterySystemModelData.ConnectedWrOrMppIndex >= 0 && this.comboBoxBatSystemConnection.Items.Count > 0)
            {
                // A stored index past the end of the new list falls back to the first entry. For
                // example, a stored 5 with three entries becomes 0.
                if (this.BatterySystemModelData.ConnectedWrOrMppIndex > this.comboBoxBatSystemConnection.Items.Count - 1)
                {
                    this.BatterySystemModelData.ConnectedWrOrMppIndex = 0;
                }

                //das SelectedIndexChanged wird dadurch ausgelöst und draw
                this.comboBoxBatSystemConnection.SelectedIndex = this.BatterySystemModelData.ConnectedWrOrMppIndex;
            }
        }
    }

    /// <summary>
    /// Returns false only when all of the following hold: the project has 3D, the battery is
    /// DC-coupled (intermediate circuit or generator), a file exists at Visu3DAbschGradeDirPath,
    /// the selected inverter entry has a quantity above 1, and the array's inverter entry count
    /// differs from the connection count VerschaltungsGetter reports for that array. For example,
    /// an array with 2 entries, quantity 3 and 4 reported connections gives false. Both indices are
    /// zero-based.
    /// </summary>
    private bool IsBatDcDcCouplingToInverterMpp(int invArrayIndex, int invIndex)
    {
        if (!this.Project.SystemTypeInfo.Has3D)
        {
            return true;
        }

        if (!this.BatterySystemModelData.IsDcCouplingIntermediateCircuit && !this.BatterySystemModelData.IsDcCouplingGenerator)
        {
            return true;
        }

        if (!File.Exists(ProgramManagement.Paths.Visu3DAbschGradeDirPath))
        {
            return true;
        }

        int possibleAmountOfInvertersInArray = this.Project.AllInverterModel.Data.Verschaltungen[invArrayIndex].Count;
        int amountInverterConfigInProject = this.Project.AllInverterModel.Data.Verschaltungen[invArrayIndex][invIndex].Data.Quantity;

        int amountConnectionCables = new VerschaltungsGetter(this.Project).GetVerschaltung()[invArrayIndex].Count;

        if (amountInverterConfigInProject > 1 && possibleAmountOfInvertersInArray != amountConnectionCables)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Shows the battery's company and product name, its voltage rounded to one decimal, and its
    /// type's display name.
    /// </summary>
    private void DisplayBatterySystemData()
    {
        this.labelTextBatterie.Text = this.BatterySystem.Battery.Company.Name + " " + this.BatterySystem.Battery.Name;
        double vNennAsuI = Math.Round(this.BatterySystem.Battery.GetVoltage(), 1);
        this.labelTextSpannung.Text = string.Format(CultureInfo.CurrentCulture,
                                                    "{0} V",
                                                    vNennAsuI);

        this.labelValueTyp.Text = this.BatterySystem.Battery.BatteryType.GetDisplayName();
    }

    /// <summary>
    /// Fills the coupling, power, count, voltage, capacity, SOC and time-control labels for the
    /// selected group. It builds one view model for all power values. It is called from UpdateGUI
    /// and again after the time-control dialog closes.
    /// </summary>
    private void UpdateBatterySystemData()
    {
        ProductBatterySystemViewModel<ProductsBatterySystemOngrid> batterySystem = this.CreateViewModelProduktBatterySystem();

        this.labelBatSystemKopplung.Text = this.BatterySystemModelData.BatCouplingText;

        this.labelValueNennleistung.Text = string.Format(CultureInfo.CurrentCulture,
                                                         "{0:N2} kW",
                                                         batterySystem.NominalPower);

        this.labelValueLadeleistung.Text = string.Format(CultureInfo.CurrentCulture,
                                                         "{0:N2} kW",
                                                         batterySystem.MaxCharge);

        this.labelValueEntladeleistung.Text = string.Format(CultureInfo.CurrentCulture,
                                                            "{0:N2} kW",
                                                            batterySystem.MaxDischarge);

        this.labelValueAnzahlBatterien.Text = string.Format(CultureInfo.CurrentCulture,
                                                            "{0}",
                                                            this.BatterySystemModelData.NumberOfBatteries);

        double batterieSpannung = this.batteryCalculator.CalculateBatteryVoltage(this.BatterySystem);
        this.labelTextBatterievoltage.Text = string.Format(CultureInfo.CurrentCulture,
                                                           "{0:N1} V",
                                                           batterieSpannung);

        double batterieKapazitaet = this.batteryCalculator.CalculateCapacityC10(this.BatterySystem);
        this.labelValueBatterieKapazität.Text = string.Format(CultureInfo.CurrentCulture,
                                                              "{0:N1} Ah",
                                                              batterieKapazitaet);

        // The connection power shown is the per-system nominal power times the pack count. For
        // example, 3.00 kW with 2 systems shows 6.00 kW.
        this.labelTextWertAnschlussleistung.Text = string.Format(CultureInfo.CurrentCulture,
                                                                 "{0:N2} kW",
                                                                 batterySystem.NominalPower * this.BatterySystemModelData.AnzahlBatterieSysteme);

        this.labelTextSOCmin.Text = string.Format(CultureInfo.CurrentCulture,
                                                 "{0:N1} %",
                                                 batterySystem.SocMin);

        this.labelTextMaxSocValue.Text = string.Format(CultureInfo.CurrentCulture,
                                                 "{0:N1} %",
                                                 batterySystem.SocBoostEnd);

        // Energy comes from the calculator per system; the line below scales it by the pack count.
        double batterieEnergy = this.batteryCalculator.CalculateBatteryEnergyInKwh(this.BatterySystem);

        // The usable energy shown is per-system energy times the system count, in kWh.
        this.labelTextWertBatterieenergieC10.Text = string.Format(CultureInfo.CurrentCulture,
                                                                  "{0:N2} kWh",
                                                                  batterieEnergy * this.BatterySystemModelData.AnzahlBatterieSysteme);

        // The status shows active when either timed charging or timed discharging is enabled.
        var timeControl = this.BatterySystemModelData.TimeControlledChargeModels;
        this.labelAktivInaktiv.Text = timeControl.TimedChargeModel.Enabled || timeControl.TimedDischargeModel.Enabled ? Resources.RS_Aktiviert : Resources.RS_Inaktiv;
    }

    /// <summary>
    /// Redraws both charts unless the group has no product. It runs from UpdateGUI, after a
    /// connection change, and on every resize of the information group box, so both bitmaps follow
    /// the picture box sizes.
    /// </summary>
    private void DisplayBatterySystemPicture()
    {
        if (this.BatterySystem is null)
        {
            return;
        }

        this.DisplayBatteryLoadPicture();
        this.DisplayBatteryLoadPictureEnergy();
    }

    /// <summary>
    /// AC power rating times inverter quantity, divided by 1000 to match the chart's kW axis. A
    /// rating of 5000 with quantity 2 gives 10.
    /// </summary>
    private double GetMaxPowerFromInverter(InverterModelData inverters)
    {
        return inverters.Inverter.Data.DbInverter.AC_PowerRating * inverters.Quantity / 1000d;
    }

    /// <summary>
    /// The MPP index selects a tracker group in order: indices below MPPT1_NrOf use MPPT1_MaxPower,
    /// the next MPPT2_NrOf use MPPT2_MaxPower, and the rest use MPPT3_MaxPower. With 2 and 1
    /// trackers, index 2 falls in group 2. withMpp true multiplies by the inverter quantity; the
    /// one caller here passes false, so one unit is counted.
    /// </summary>
    private double GetMaxPowerFromInverter(InverterModelData inverters, bool withMpp, int mppIndex)
    {
        int quantity = withMpp ? inverters.Quantity : 1;

        return (mppIndex < inverters.Inverter.Data.DbInverter.MPPT1_NrOf ? inverters.Inverter.Data.DbInverter.MPPT1_MaxPower :
                mppIndex < inverters.Inverter.Data.DbInverter.MPPT1_NrOf + inverters.Inverter.Data.DbInverter.MPPT2_NrOf ? inverters.Inverter.Data.DbInverter.MPPT2_MaxPower :
                inverters.Inverter.Data.DbInverter.MPPT3_MaxPower) * quantity / 1000d;
    }

    /// <summary>
    /// Draws the power bar chart. The battery's connection power is the value, and the charge
    /// power, the PV inverter power, the consumption peak and each car's charge power are marked as
    /// limit lines. Failures are logged rather than thrown. A failing nominal-power read leaves the
    /// battery value at 0 but still draws the chart. A failure in the second block skips the chart.
    /// </summary>
    private void DisplayBatteryLoadPicture()
    {
        this.panel3.Dock = DockStyle.Fill;
        this.pictureBoxLadePeakLoad.Dock = DockStyle.Fill;

        double batAnschlussLeistung = 0;
        try
        {
            batAnschlussLeistung = this.CreateViewModelProduktBatterySystem().NominalPower * this.BatterySystemModelData.AnzahlBatterieSysteme;
        }
        catch (Exception e)
        {
            this.logger.Error(e.Message, e);
        }

        try
        {
            // Which inverter power applies depends on the coupling. AC coupling sums every
            // inverter in the project, intermediate-circuit DC uses the selected inverter, and
            // generator DC uses the selected MPP group.
            double inverterMaxPower = 0;

            //Summe aller WR ausrechnen
            if (this.BatterySystemModelData.IsAcCoupling)
            {
                foreach (WRVerschaltung inveterArray in this.Project.AllInverterModel.Data.Verschaltungen)
                {
                    foreach (WrModel inverter in inveterArray)
                    {
                        inverterMaxPower += this.GetMaxPowerFromInverter(inverter.Data);
                    }
                }
            }

            if (this.BatterySystemModelData.IsDcCouplingIntermediateCircuit)
            {
                // The dictionary indexer throws KeyNotFoundException when the stored index has no
                // entry, for example while the combo box is empty. The catch below then logs the
                // error and no chart is drawn.
                var selectedInverter = this.comboboxBatterySystemConnectionWechselrichterController[this.BatterySystemModelData.ConnectedWrOrMppIndex];

                inverterMaxPower = this.GetMaxPowerFromInverter(this.Project.AllInverterModel.Data.Verschaltungen[selectedInverter.Verschaltung][selectedInverter.Wechselrichter].Data);
            }

            //Ausgewählten MPP
            if (this.BatterySystemModelData.IsDcCouplingGenerator)
            {
                var selectedInverter = this.comboboxBatterySystemConnectionWechselrichterController[this.BatterySystemModelData.ConnectedWrOrMppIndex];

                inverterMaxPower = this.GetMaxPowerFromInverter(this.Project.AllInverterModel.Data.Verschaltungen[selectedInverter.Verschaltung][selectedInverter.Wechselrichter].Data,
                                                    false, selectedInverter.Mppt);
            }

            // The calculator's minimum boost load is divided by 1200, rounded to two decimals and
            // scaled by the pack count. A result of 3000 gives 2.5, or 5 with two systems.
            double calculatedPeaklastDoBoostingInKw = Math.Round(this.batteryCalculator.CalculateMinimumBoostLoadPower(this.BatterySystem) / 1200, 2) * this.BatterySystemModelData.AnzahlBatterieSysteme;
            // The design band runs from the boost load up to the largest of inverter power,
            // consumption peak and 120 % of the boost load. The scale top is the largest of
            // inverter power, peak and battery power, plus 20 %. With 10, 8 and 6 kW the scale
            // ends at 12 kW.
            double maxWertAuslegungsbereich = Math.Max(Math.Max(inverterMaxPower, this.Project.ConsumptionModel.VerbrauchsleistungMaxkW),
                calculatedPeaklastDoBoostingInKw * 1.2);
            double maxWert = Math.Max(Math.Max(inverterMaxPower, this.Project.ConsumptionModel.VerbrauchsleistungMaxkW), batAnschlussLeistung) * 1.2;

            BalkenPainter balkenPainter = new BalkenPainter(this.pictureBoxLadePeakLoad.Width, this.pictureBoxLadePeakLoad.Height)
                                              {
                                                  WithHeader = false,
                                                  MitBezugslinien = true,
                                                  TitelGrafik = Resources.RS_Gesamtleistung + " [kW]",
                                                  MinimaleZeichengroesse = 0,
                                                  MaximaleZeichengroesse = maxWert,
                                                  MinimalerWert = 0,
                                                  StartwertAuslegung = calculatedPeaklastDoBoostingInKw,
                                                  SpanneDesAuslegungsbereiches = maxWertAuslegungsbereich - calculatedPeaklastDoBoostingInKw,
                                                  SpanneDerWerte = maxWert,
                                                  StartwertToleranz = 0,
                                                  SpanneDesToleranzbereiches = maxWert,
                                              };

            WertMitLinie wertBat = new WertMitLinie()
                                       {
                                           AbstandAufSkala = batAnschlussLeistung,
                                           Text = string.Format(CultureInfo.CurrentCulture,
                                                                "{0}\n{1} kW",
                                                                Resources.RS_Batterie,
                                                                batAnschlussLeistung)
                                       };

            // The battery goes into WerteListe while every comparison value goes into
            // GrenzWerteListe.
            balkenPainter.WerteListe.Add(wertBat);

            // The charge-power line is omitted when the boost load is zero or negative.
            if (calculatedPeaklastDoBoostingInKw > 0)
            {
                WertMitLinie ladeleistung = new WertMitLinie()
                                                {
                                                    AbstandAufSkala = calculatedPeaklastDoBoostingInKw,
                                                    Text = string.Format(CultureInfo.CurrentCulture,
                                                                         "{0}\n{1} = {2} kW",
                                                                         Resources.RS_Ladeleistung,
                                                                         Resources.RS_U0,
                                                                         calculatedPeaklastDoBoostingInKw),
                                                };

                balkenPainter.GrenzWerteListe.Add(ladeleistung);
            }

            WertMitLinie wrPower = new WertMitLinie()
                                       {
                                           AbstandAufSkala = inverterMaxPower,
                                           Text = string.Format(CultureInfo.CurrentCulture,
                                                                "{0}\n{1} kW",
                                                                Resources.RS_PVAnlage,
                                                                inverterMaxPower)
                                       };

            balkenPainter.GrenzWerteListe.Add(wrPower);

            WertMitLinie peaklast = new WertMitLinie()
                                        {
                                            AbstandAufSkala = this.Project.ConsumptionModel.VerbrauchsleistungMaxkW,
                                            Text = string.Format(CultureInfo.CurrentCulture,
                                                                 "{0}\n{1} kW",
                                                                 Resources.RS_Spitzenlast,
                                                                 this.Project.ConsumptionModel.VerbrauchsleistungMaxkW)
                                        };

            balkenPainter.GrenzWerteListe.Add(peaklast);

            // Each car contributes charge power times vehicle count divided by 1000. Its label
            // number is the zero-based list position.
            if (this.Project.SystemHasElectricCar)
            {
                for (int i = 0; i < this.Project.ElectricVehiclesModel.ListOfCars.Count; i++)
                {
                    ElectricCarAndStationModel electricCarAndStationModel = this.Project.ElectricVehiclesModel.ListOfCars[i];
                    double electricCarLadeleistung = electricCarAndStationModel.Data.CarAndStation.LadeLeistung * electricCarAndStationModel.Data.AnzahlFahrzeuge / 1000d;

                    WertMitLinie ladeStationLadeLeistung = new WertMitLinie()
                                                               {
                                                                   AbstandAufSkala = electricCarLadeleistung,
                                                                   Text = string.Format(CultureInfo.CurrentCulture,
                                                                                        "{0} {1}\n{2} kW",
                                                                                        Resources.RS_LadeStation,
                                                                                        i,
                                                                                        electricCarLadeleistung)
                                                               };

                    balkenPainter.GrenzWerteListe.Add(ladeStationLadeLeistung);
                }
            }

            // ImageHelper places the painted bitmap in the picture box.
            ImageHelper.SetPictureBoxImage(this.pictureBoxLadePeakLoad, balkenPainter.PaintBar());
        }
        catch (Exception e)
        {
            this.logger.Error(e.Message, e);
        }
    }

    /// <summary>
    /// Draws the energy bar chart: the battery energy times the pack count as the value, against
    /// daily, maximum daily and night consumption and the electric cars' total capacity. The design
    /// band spans night average to daily average, and the scale top is 120 % of the largest of
    /// night average, daily average and battery energy. Unlike the power chart, exceptions here are
    /// not caught.
    /// </summary>
    private void DisplayBatteryLoadPictureEnergy()
    {
        double batLeistungSystem = this.batteryCalculator.CalculateBatteryEnergyInKwh(this.BatterySystem) * this.BatterySystemModelData.AnzahlBatterieSysteme;
        double tagesverbrauch = this.Project.ConsumptionModel.Verbrauch.TagesDurchschnitt;
        double maxVerbauch = Math.Round(this.Project.ConsumptionModel.Verbrauch.MaximalerTagesverbrauchInKwh, 1);
        double nachtdurchschnitt = this.Project.ConsumptionModel.Verbrauch.NachtDurchschnitt;
        // The annual value is divided by 1000 and rounded to one decimal. 4000 kWh gives 4.0.
        double jahresverbrauch = Math.Round(this.Project.ConsumptionModel.Verbrauch.JahreswertkWh / 1000, 1);
        double maxWertAuslegungsbereich = Math.Max(Math.Max(nachtdurchschnitt, tagesverbrauch), batLeistungSystem) * 1.2;

        // Total car battery capacity times vehicle count, rounded to a whole number; an empty car
        // list gives 0.
        double electricCarSummeKapatizitaet = Math.Round(this.Project.ElectricVehiclesModel.ListOfCars.Sum(x => x.Data.CarAndStation.AkkuKapazitaet * x.Data.AnzahlFahrzeuge));

        BalkenPainter balkenPainter = new BalkenPainter(this.pictureBoxConsumptionMaxMin.Width, this.pictureBoxConsumptionMaxMin.Height)
                                          {
                                              WithHeader = false,
                                              MitBezugslinien = true,
                                              TitelGrafik = Resources.RS_Gesamtbatterieenergie + " [kWh]",
                                              MinimaleZeichengroesse = 0,
                                              MaximaleZeichengroesse = maxWertAuslegungsbereich,
                                              MinimalerWert = 0,
                                              StartwertAuslegung = nachtdurchschnitt,
                                              SpanneDesAuslegungsbereiches = tagesverbrauch - nachtdurchschnitt,
                                              SpanneDerWerte = maxWertAuslegungsbereich,
                                              StartwertToleranz = 0,
                                              SpanneDesToleranzbereiches = maxWertAuslegungsbereich
                                          };

        WertMitLinie wertBat = new WertMitLinie()
                                   {
                                       AbstandAufSkala = batLeistungSystem,
                                       Text = Resources.RS_Batterie + " \n" + batLeistungSystem.ToString() + " [kWh]"
                                   };

        balkenPainter.WerteListe.Add(wertBat);

        // Consumption lines are drawn only when an annual consumption exists.
        if (this.Project.ConsumptionModel.Verbrauch.JahreswertkWh > 0)
        {
            WertMitLinie wrPower = new WertMitLinie()
                                       {
                                           AbstandAufSkala = tagesverbrauch,
                                           Text = Resources.RS_MittlVerbrauchJe24h + "\n" + tagesverbrauch.ToString() + " [kWh]"
                                       };

            balkenPainter.GrenzWerteListe.Add(wrPower);

            WertMitLinie peaklast = new WertMitLinie()
                                        {
                                            AbstandAufSkala = maxVerbauch,
                                            Text = Resources.RS_MaxVerbrauchJe24h + "\n" + maxVerbauch.ToString() + " [kWh]"
                                        };

            balkenPainter.GrenzWerteListe.Add(peaklast);

            // When the scaled annual value exceeds the night average, night average and
            // recommendation get separate lines. Otherwise one line at the night average carries
            // both labels. With 4.0 against 3, two lines are drawn.
            if (jahresverbrauch > nachtdurchschnitt)
            {
                WertMitLinie nachtDurchschnitt = new WertMitLinie()
                                                     {
                                                         AbstandAufSkala = nachtdurchschnitt,
                                                         Text = Resources.RS_MittlVerbrauchNacht + "\n" + nachtdurchschnitt.ToString() + " [kWh]"
                                                     };

                balkenPainter.GrenzWerteListe.Add(nachtDurchschnitt);

                WertMitLinie jahresVerbrauch = new WertMitLinie()
                                                   {
                                                       AbstandAufSkala = jahresverbrauch,
                                                       Text = Resources.RS_EmpfehlungHTW + "\n" + jahresverbrauch.ToString() + " [kWh]"
                                                   };

                balkenPainter.GrenzWerteListe.Add(jahresVerbrauch);
            }
            else
            {
                WertMitLinie nachtDurchschnitt = new WertMitLinie()
                                                     {
                                                         AbstandAufSkala = nachtdurchschnitt,
                                                         Text = Resources.RS_MittlVerbrauchNacht + "\n" + nachtdurchschnitt.ToString() + " [kWh] / " + Resources.RS_EmpfehlungHTW
                                                     };

                balkenPainter.GrenzWerteListe.Add(nachtDurchschnitt);
            }
        }

        if (this.Project.SystemHasElectricCar)
        {
            WertMitLinie ladeStationLadeLeistung = new WertMitLinie()
                                                       {
                                                           AbstandAufSkala = electricCarSummeKapatizitaet,
                                                           Text = Resources.RS_ElektroAutos + "\n" + electricCarSummeKapatizitaet.ToString() + " kWh"
                                                       };

            balkenPainter.GrenzWerteListe.Add(ladeStationLadeLeistung);
        }

        ImageHelper.SetPictureBoxImage(this.pictureBoxConsumptionMaxMin, balkenPainter.PaintBar());
    }

    /// <summary>
    /// Shows the selected group's pack count in the count box.
    /// </summary>
    private void InsertTimeControlFields()
    {
        this.numericUpDownAnzahlbatteriesysteme.Value = (decimal)this.BatterySystemModelData.AnzahlBatterieSysteme;
    }

    /// <summary>
    /// Full refresh for the selected group. The tree comes first, then the fast-selection control,
    /// the count, the labels, combo box and charts, and last the toolbar states, which depend on
    /// the list size and stored values.
    /// </summary>
    private void LoadController()
    {
        this.LoadTreeview();
        this.InitComponents();
        this.InsertTimeControlFields();
        this.UpdateGUI();
        this.UpdateToolboxAndContextmenu();
    }

    /// <summary>
    /// The combo box is filled before the charts are drawn, so the index map the power chart reads
    /// matches the current inverters. Errors are collected after everything else is updated.
    /// </summary>
    private void UpdateGUI()
    {
        this.UpdateBatterySystemData();
        this.DisplayBatterySystemData();
        this.FillConnectInverterCombobox();

        this.DisplayBatterySystemPicture();

        this.UpdateStatusPanel();

        ErrorController.Instance.CollectErrorsAndSend();
    }

    /// <summary>
    /// Opens the battery's database entry read-only, passing this control's window handle.
    /// </summary>
    private void pictureBoxDatenblatt_Click(object sender, EventArgs e)
    {
        OpenDbEntryViewService openDbEntryViewerService = new OpenDbEntryViewService();
        openDbEntryViewerService.OpenDbEntryViewReadOnly(this.BatterySystem.Battery, this.Handle);
    }

    /// <summary>
    /// Wired to the information group box's Resize event, so the charts are redrawn at the new
    /// size.
    /// </summary>
    private void drawOptimizedSystemCalculationResult(object sender, EventArgs e)
    {
        this.DisplayBatterySystemPicture();
    }

    /// <summary>
    /// The designer limits the box to 1 to 20. The value is stored in the group, then labels, combo
    /// box and charts are recomputed.
    /// </summary>
    private void numericUpDownBatteriesystem_ValueChanged(object sender, EventArgs e)
    {
        this.BatterySystemModelData.AnzahlBatterieSysteme = this.numericUpDownAnzahlbatteriesysteme.Value.ToInt();

        this.UpdateGUI();
    }

    private void comboBoxBatSystemConnection_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Index -1 occurs after Items.Clear and is ignored, so the stored connection is not lost
        // while the list is rebuilt.
        if (this.comboBoxBatSystemConnection.SelectedIndex >= 0)
        {
            this.BatterySystemModelData.ConnectedWrOrMppIndex = this.comboBoxBatSystemConnection.SelectedIndex;

            // Resolved after the new index is stored, because the identifier is derived from
            // ConnectedWrOrMppIndex.
            var identifier = this.BatterySystemModelData.GetIdentifierStringsFromBatteryConnectionIndex(this.Project);

            // Item1 names the inverter as the battery system writes it, "WR-<array>; String-<inverter>"
            // with zero-based parts, matching the arguments of IsBatDcDcCouplingToInverterMpp.
            string[] splittedIdentifier = identifier.Item1.Split(';').Select(x => x.Split('-').Last()).ToArray();

            // For "WR-1; String-0" the split yields "1" and "0": array 1, inverter 0.
            int invertArrayInConnection = int.Parse(splittedIdentifier[0]);
            int invertInIdentifier = int.Parse(splittedIdentifier[1]);

            // This overrides the visibility FillConnectInverterCombobox set: the help icon is
            // shown only when the coupling is not possible.
            bool dcDcBatCoupToInverter = this.IsBatDcDcCouplingToInverterMpp(invertArrayInConnection, invertInIdentifier);
            this.pictureBoxBatSysConToolTip.Visible = !dcDcBatCoupToInverter;

            this.DisplayBatterySystemPicture();

            ErrorController.Instance.CollectErrorsAndSend();
        }
    }

    /// <summary>
    /// Adds a group with the database's default product, named with the group resource text and its
    /// new position. With two groups, the new one gets number 3. The new group is then selected and
    /// the page is rebuilt.
    /// </summary>
    private void toolStripButtonController_Click(object sender, EventArgs e)
    {
        ProductsBatterySystemOngrid batterySystem = QuareTix.PV.Main.ProjectController.GetDefaultDatabaseEntry<ProductsBatterySystemOngrid>();
        var newSystem = new BatterySystemModelData()
                            {
                                BatterySystem = batterySystem,
                                Name = Resources.RS_Gruppe + " " + (this.BatterySystemModel.ListOfBatterySystems.Count + 1),
                            };
        this.BatterySystemModel.ListOfBatterySystems.Add(newSystem);

        //Neue Batteriesystemgruppe wird ausgewählt.
        this.selectedIndex = this.BatterySystemModel.ListOfBatterySystems.Count-1;
        this.LoadController();
    }

    /// <summary>
    /// Appends a Copy() of the selected group with the copy suffix added to its name. The duplicate
    /// becomes the selection.
    /// </summary>
    private void toolStripButtonCopy_Click(object sender, EventArgs e)
    {
        var newController = this.BatterySystemModelData.Copy();

        newController.Name = this.BatterySystemModelData.Name + " " + Resources.RS_Kopie;

        this.BatterySystemModel.ListOfBatterySystems.Add(newController);
        this.selectedIndex = this.BatterySystemModel.ListOfBatterySystems.Count-1;

        this.LoadController();
    }

    /// <summary>
    /// The last remaining group cannot be deleted. After removal the index is clamped to the new
    /// last group. Deleting index 2 of three groups selects index 1.
    /// </summary>
    private void toolStripButtonDelete_Click(object sender, EventArgs e)
    {
        if (this.BatterySystemModel.ListOfBatterySystems.Count <= 1)
        {
            return;
        }

        this.BatterySystemModel.ListOfBatterySystems.RemoveAt(this.selectedIndex);

        if (this.selectedIndex > this.BatterySystemModel.ListOfBatterySystems.Count - 1)
        {
            this.selectedIndex = this.BatterySystemModel.ListOfBatterySystems.Count-1;
        }

        this.LoadController();
    }

    /// <summary>
    /// Stores Copy() of the selected group as the paste source. The reload refreshes the toolbar so
    /// paste becomes available.
    /// </summary>
    private void toolStripButtonCopy_Click_1(object sender, EventArgs e)
    {
        this.originalBatterySystemController = this.BatterySystemModelData.Copy();

        this.LoadController();
    }

    /// <summary>
    /// Pastes a Copy() of the stored group rather than the stored object, so the same values can be
    /// pasted into several groups.
    /// </summary>
    private void toolStripButtonPaste_Click(object sender, EventArgs e)
    {
        if (this.originalBatterySystemController != null)
        {
            // Pasting replaces every value except the name and the connection, which are kept
            // from the target.
            string oldName = this.BatterySystemModel.ListOfBatterySystems[this.selectedIndex].Name;
            int oldConnection = this.BatterySystemModel.ListOfBatterySystems[this.selectedIndex].ConnectedWrOrMppIndex;

            this.BatterySystemModel.ListOfBatterySystems[this.selectedIndex] = this.originalBatterySystemController.Copy();
            this.BatterySystemModel.ListOfBatterySystems[this.selectedIndex].Name = oldName;
            this.BatterySystemModel.ListOfBatterySystems[this.selectedIndex].ConnectedWrOrMppIndex = oldConnection;

            this.LoadController();
        }
    }

    /// <summary>
    /// While the loop runs, the entry at selectedIndex is itself replaced by a copy with the same
    /// name and connection. Later iterations copy from that replacement.
    /// </summary>
    private void toolStripButtonApplyForAll_Click(object sender, EventArgs e)
    {
        // Every group, including the selected one, is replaced by a copy of the selected group's
        // values. Each keeps its own name and its own connection.
        for (int i = 0; i < this.BatterySystemModel.ListOfBatterySystems.Count; i++)
        {
            // Name and connection are read before the entry is replaced, then written back onto
            // the copy.
            string oldName = this.BatterySystemModel.ListOfBatterySystems[i].Name;
            int oldConnection = this.BatterySystemModel.ListOfBatterySystems[i].ConnectedWrOrMppIndex;
            this.BatterySystemModel.ListOfBatterySystems[i] = this.BatterySystemModel.ListOfBatterySystems[this.selectedIndex].Copy();
            this.BatterySystemModel.ListOfBatterySystems[i].Name = oldName;
            this.BatterySystemModel.ListOfBatterySystems[i].ConnectedWrOrMppIndex = oldConnection;
        }

        this.LoadController();
    }

    /// <summary>
    /// Reacts only to selections made by the user. Rebuilds set updateTreeview, and selections made
    /// while the tree lacks focus are skipped as well.
    /// </summary>
    private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
    {
        if (this.updateTreeview)
        {
            return;
        }

        if (!((Control)sender).Focused)
        {
            return;
        }

        var node = this.treeViewSelectBatterySystemController.SelectedNode;
        // Node index equals list index, as LoadTreeview builds the tree in list order.
        this.selectedIndex = node.Index;

        this.LoadController();
    }

    /// <summary>
    /// Each context-menu item calls the matching toolbar handler, so both paths behave the same.
    /// </summary>
    private void kontextMenuStripNeu_Click(object sender, System.EventArgs e)
    {
        this.toolStripButtonController_Click(sender, e);
    }

    private void kontextMenuStripUmbenennen_Click(object sender, EventArgs e)
    {
        this.SelectedIndexInTreeviewChangeName();
    }

    private void kontextMenuStripDuplizieren_Click(object sender, System.EventArgs e)
    {
        this.toolStripButtonCopy_Click(sender, e);
    }

    private void kontextMenuStripLoesschen_Click(object sender, EventArgs e)
    {
        this.toolStripButtonDelete_Click(sender, e);
    }

    private void kontextMenuStripBSFuerAlle_Click(object sender, EventArgs e)
    {
        this.toolStripButtonApplyForAll_Click(sender, e);
    }

    private void kontextMenuStripBSKopieren_Click(object sender, EventArgs e)
    {
        this.toolStripButtonCopy_Click_1(sender, e);
    }

    private void kontextMenuStripBSEinfuegen_Click(object sender, EventArgs e)
    {
        this.toolStripButtonPaste_Click(sender, e);
    }

    private void toolStripButtonRename_Click(object sender, EventArgs e)
    {
        this.SelectedIndexInTreeviewChangeName();
    }

    /// <summary>
    /// The dialog edits the selected group's time-control settings and is shown modally. Afterwards
    /// only the labels, including the active/inactive status, are refreshed; the charts are not
    /// redrawn.
    /// </summary>
    private void buttonZeitsteuerung_Click(object sender, EventArgs e)
    {
        FormZeitsteuerung frm = new FormZeitsteuerung(this.BatterySystemModelData);
        frm.ShowDialog();

        this.UpdateBatterySystemData();
    }
}
