/*
 * Dialog for browsing and managing consumption entries in three groups: profiles from measured
 * values, profiles built from daily curves, and individual consumers. Initialize builds a
 * three-root tree from the ViewModel's item lists and reselects the node whose id is stored in the
 * ViewModel. Selecting a node shows one of three detail panels, fills it, draws a monthly kWh
 * column chart and updates the toolbar and context-menu entries. New, edit, copy, delete and
 * import actions run ViewModel commands, then rebuild the tree and reselect, so the three selected
 * ids in the ViewModel carry the selection across rebuilds. Two importers read a line-based text
 * file into an individual consumer and a fixed-layout binary file into a generated profile.
 * ViewModel must be set before Initialize, and Initialize must run before any handler that draws a
 * chart.
 */
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Helper;
using QuareTix.PV.Main.Consumption;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.ProgramConfiguration;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BravoMex.PV.GUI.Consumption;
using BravoMex.PV.GUI.UserControls;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.GUI
{
    /// <summary>
    /// The OK and Cancel buttons carry DialogResult.OK and DialogResult.Cancel, so a caller using
    /// ShowDialog gets the choice from the result, and the selected ids remain in ViewModel after
    /// the form closes.
    /// </summary>
    public class FormConsumptionSelection : Form
    {
        #region Fields 

        /// <summary>
        /// Holds the three item lists that fill the tree and the three selected ids. Every rebuild
        /// and every reselect reads from it, so it must be assigned before Initialize.
        /// </summary>
        public ConsumptionSelectViewModel ViewModel { get; set; }

        /// <summary>
        /// Set only in Initialize. PopulateChart's callers and PopulateBarChartGe use it to build
        /// chart tables, so any handler that draws a chart needs Initialize to have run first.
        /// </summary>
        private VerbrauchPresenter _presenter;
        /// <summary>
        /// Group of the last selected node, set from the root index in UltraTree2AfterSelect.
        /// Before any selection it holds 0, which matches none of the enum members; SetMenuOptions
        /// reads it.
        /// </summary>
        private UserSelection _selection;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private UltraTree ultraTree2;
        private TableLayoutPanel groupBoxInfo;
        private ToolStrip toolStrip;
        private ToolStripButton tsBtDelete;
        private Panel panelButtons;
        private Button buttonHelp;
        private Button btCancel;
        private Button btOk;
        private Label labelName;
        private Label labelComment;
        private Label labelQuantityValuesCaption;
        private Label labelQuantityDaysCaption;
        private Label labelEnergyConsumptionCaption;
        private Label labelUpdateAtCaption;
        private UltraTextEditor textBoxComment;
        private UltraTextEditor textBoxName;
        private Label labelUpdateAt;
        private AlsavexNumericEditor numericUpDownYearlyConsumption;
        private Label labelJahresstrombedarf;
        private Label labelQuantityDays;
        private Label labelQuantityValues;
        private Label labelSpacer;
        private Label labelYearlyConsumption;
        private Label labelYearlyConsumptionUnit;
        private ToolStripSeparator tsSeperatorForKopierenEdit;
        private CheckBox checkBoxShow;
        /// <summary>
        /// Host for the measured-value chart; PopulateChart replaces its content on each call.
        /// </summary>
        private Panel GrTablContainer;
        private Panel panelGeneratedContainer;
        private Panel containerBeforeImport;
        private Panel panelDetails;
        private TableLayoutPanel tableLayoutPanelGenerated;
        /// <summary>
        /// Host for the generated-profile chart, refilled by PopulateBarChartGe and emptied by
        /// InitializeGeneriert.
        /// </summary>
        private Panel ValuesContainer;
        private AlsavexNumericEditor numericUpDownJahresverbrauchErzeugt;
        private Label labelEnergieVerbrauchLastprofil;
        private Label labelKWhYear;
        /// <summary>
        /// Holds the read-only GeneriertesProfil control created in InitializeGeneriert.
        /// </summary>
        private Panel panelGenerated;
        private ToolStripSeparator TssKopieren;
        private ToolStripButton EditierentoolStripButton;
        private ToolStripButton KopierentoolStripButton;
        private ToolStripSeparator tsSeparatorDelete;
        private Button buttonImport;
        private OpenFileDialog ofdImportDialog;
        /// <summary>
        /// Holds the read-only ucEinzelverbraucher control for the third tree group.
        /// </summary>
        private Panel BeForm;
        private ToolStripDropDownButton TsBtNew;
        private ToolStripMenuItem tsMenuNewFromMeasuredValues;
        private ToolStripMenuItem tsMenuNewFromDailyProfiles;
        private ToolStripMenuItem tsMenuNewIndividualConsumer;
        private SplitContainer splitContainer;
        private ContextMenuStrip contextMenuTree;
        private ToolStripMenuItem contextMenuNew;
        private ToolStripMenuItem contextMenuNewFromMeasuredValues;
        private ToolStripMenuItem contextMenuNewFromDailyProfiles;
        private ToolStripMenuItem contextMenuNewIndividualConsumer;
        private ToolStripMenuItem contextMenuEdit;
        private ToolStripMenuItem contextMenuCopy;
        private ToolStripMenuItem contextMenuDelete;
        private ToolStripSeparator TssForNew;
        private ToolStripButton ImportProfile;

        #endregion Fields 

        /// <summary>
        /// Each value is the root-node index plus one: root 0 maps to LoadProfile, root 1 to
        /// UsageProfile and root 2 to IndividualConsumer, as assigned in UltraTree2AfterSelect.
        /// </summary>
        private enum UserSelection
        {
            LoadProfile = 1,
            UsageProfile = 2,
            IndividualConsumer = 3
        }

        #region Constructors 

        /// <summary>
        /// InitializeComponent must come first because InitializeText writes to the controls it
        /// creates. GuiConfig then styles all controls, and the background colour is applied last.
        /// </summary>
        public FormConsumptionSelection()
        {
            InitializeComponent();

            InitializeText();

            GuiConfig.Instance.ConfigureControls(this);
            BackColor = ProgramManagement.Gui.Colors.BackGround;
        }

        #endregion Constructors 

        #region Methods 

        // Private Methods 

        private void InitializeText()
        {
            // Reapplies the resource texts for the form, the buttons, the labels and each toolbar
            // and context-menu entry. The toolbar and context-menu entries share their texts
            // pairwise.
            Text = Resources.RS_Lastprofile_Einzelverbraucher;

            btOk.Text = Resources.RS_OK;
            btCancel.Text = Resources.RS_Abbrechen;

            labelName.Text = Resources.rs_Bezeichnung;
            labelComment.Text = Resources.RS_Kommentar;
            labelQuantityValuesCaption.Text = Resources.RS_AnzahlWerte;
            labelQuantityDaysCaption.Text = Resources.RS_AnzahlTage;
            labelEnergyConsumptionCaption.Text = Resources.RS_EnergieverbrauchProJahr;
            labelYearlyConsumption.Text = Resources.rs_Jahresstrombedarf;
            labelUpdateAtCaption.Text = Resources.RS_LetzteAktualisierung;

            tsBtDelete.Text = Resources.RS_Loeschen;
            tsBtDelete.ToolTipText = Resources.RS_Loeschen;
            contextMenuDelete.Text = Resources.RS_Loeschen;

            ImportProfile.Text = Resources.RS_ImportLastprofil;

            contextMenuNew.Text = Resources.RS_Neu;
            TsBtNew.Text = Resources.RS_Neu;
            TsBtNew.ToolTipText = Resources.RS_Neu;
            contextMenuNewFromMeasuredValues.Text = Resources.RS_Lastprofil_ausMesswerten;
            tsMenuNewFromMeasuredValues.Text = Resources.RS_Lastprofil_ausMesswerten;
            tsMenuNewFromMeasuredValues.ToolTipText = Resources.RS_LastprofilLadenUndImportieren;
            contextMenuNewFromDailyProfiles.Text = Resources.RS_Lastprofil_ausTagesverlaufen;
            tsMenuNewFromDailyProfiles.Text = Resources.RS_Lastprofil_ausTagesverlaufen;
            tsMenuNewFromDailyProfiles.ToolTipText = Resources.RS_LastprofilDefinieren;
            contextMenuNewIndividualConsumer.Text = Resources.RS_Einzelverbraucher;
            tsMenuNewIndividualConsumer.Text = Resources.RS_Einzelverbraucher;
            tsMenuNewIndividualConsumer.ToolTipText = Resources.RS_EinzelverbraucherDefinieren;

            contextMenuEdit.Text = Resources.RS_Bearbeiten;
            EditierentoolStripButton.Text = Resources.RS_Bearbeiten;
            EditierentoolStripButton.ToolTipText = Resources.RS_Bearbeiten;

            contextMenuCopy.Text = Resources.RS_Kopieren;
            KopierentoolStripButton.Text = Resources.RS_Kopieren;
            KopierentoolStripButton.ToolTipText = Resources.RS_Kopieren;

            labelEnergieVerbrauchLastprofil.Text = Resources.rs_Jahresstrombedarf;

        }

        /// <summary>
        /// Initializes the form with the specified presenter.
        /// </summary>
        /// <param name="verbrauch">The consumption presenter.</param>
        public void Initialize(VerbrauchPresenter verbrauch)
        {
            // Stored before the tree is built so that later handlers can draw charts with it.
            _presenter = verbrauch;

            // The rebuild must come before the reselect, because NodeSelektieren indexes
            // ultraTree2.Nodes[0] to [2] and cannot work on an empty tree.
            TreeAufbauen();
            NodeSelektieren();

            // Only a measured-value profile id draws a chart here. The other groups draw their
            // charts in the selection handler.
            if (ViewModel.SelectedId != Guid.Empty)
            {
                PopulateChart(verbrauch);
            }
        }

        private void PopulateChart(VerbrauchPresenter c)
        {
            // Builds one single-value row per month. For example, 12 monthly totals become 12 rows
            // of one column, which SetDataTable turns into the chart's table.
            List<double[]> dataDisplay = new List<double[]>();
            // The monthly kWh values come from the presenter's import selection, not from a tree
            // item, so the chart follows whatever that selection currently holds.
            List<double> monateProjekt = c.ValuesFromImportSelection().Values.MonateInkWh;
            for (int i = 0; i < monateProjekt.Count; i++)
            {
                dataDisplay.Add(new double[1]);
                dataDisplay[i][0] = monateProjekt[i];
            }

            ChartDTO chartDTO = new ChartDTO()
            {
                BeschriftungOhneEinheitYAchse = Resources.RS_Energie,
                EinheitYAchse = MessGroesse.Energie.KiloWattStunde().Einheitszeichen,
                Data = c.SetDataTable(dataDisplay),
                ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn,
                Colors = ProgramManagement.Gui.Colors.StackedBarChartPalette
            };

            // A new chart control replaces whatever the container held, so repeated calls never
            // stack charts.
            var chartPV = new ChartPV();
            GrTablContainer.Controls.Clear();
            GrTablContainer.Controls.Add(chartPV);
            chartPV.Dock = DockStyle.Fill;
            chartPV.ConfigureChart(chartDTO);
        }

        /// <summary>
        /// Builds the tree with load profiles, generated profiles and individual consumers.
        /// </summary>
        private void TreeAufbauen()
        {
            // BeginUpdate and EndUpdate bracket the rebuild so the tree redraws once. All nodes
            // are discarded, so the selection has to be restored afterwards through
            // NodeSelektieren.
            ultraTree2.BeginUpdate();
            ultraTree2.Nodes.Clear();

            // The order of the roots fixes the group indices used everywhere else: 0
            // measured-value profiles, 1 profiles from daily curves, 2 individual consumers. Root
            // keys are never parsed; only child keys are.
            UltraTreeNode loadProfileNode = ultraTree2.Nodes.Add(Guid.Empty.ToString(), Resources.RS_Lastprofile_ausMesswerten);
            loadProfileNode.LeftImages.Add(Images.chart_line);
            foreach (ConsumptionViewModelItem item in ViewModel.Items)
            {
                // Each child carries its view-model item in Tag, which UltraTree2AfterSelect casts
                // back to the group's item type.
                loadProfileNode.Nodes.Add(CreateTreeNode(item.Id, item.Name, item.IsUserDefined, item));
            }

            UltraTreeNode generatedNode = ultraTree2.Nodes.Add(Guid.NewGuid().ToString(), Resources.RS_Lastprofile_ausTagesverlaufen);
            generatedNode.LeftImages.Add(Images.chart_line);
            foreach (ConsumptionGeneratedViewModelItem item in ViewModel.ItemsGenerated)
            {
                generatedNode.Nodes.Add(CreateTreeNode(item.Id, item.Name, item.IsUserDefined, item));
            }

            UltraTreeNode einzelverbraucherNode = ultraTree2.Nodes.Add(Guid.NewGuid().ToString(), Resources.RS_Einzelverbraucher);
            einzelverbraucherNode.LeftImages.Add(Images.chart_line);
            foreach (EinzelverbraucherViewModelItem item in ViewModel.ItemsEinzelverbraucher)
            {
                einzelverbraucherNode.Nodes.Add(CreateTreeNode(item.Id, item.Name, item.IsUserDefined, item));
            }

            ultraTree2.EndUpdate();
        }

        /// <summary>
        /// The key is the item's Guid in string form, so NodeSelektieren can turn it back into a
        /// Guid for matching. User-defined items are drawn in green both normally and when
        /// selected.
        /// </summary>
        private static UltraTreeNode CreateTreeNode(Guid id, string name, bool isUserDefined, object tag)
        {
            var node = new UltraTreeNode(id.ToString(), name);
            if (isUserDefined)
            {
                node.Override.NodeAppearance.ForeColor = GuiConfig.Instance.ProgrammColors.GreenFont;
                node.Override.SelectedNodeAppearance.ForeColor = GuiConfig.Instance.ProgrammColors.GreenFont;
            }

            node.Tag = tag;
            node.LeftImages.Add(Images.chart_line);
            return node;
        }

        /// <summary>
        /// Empties BeForm first in every case, so selecting the group root leaves the panel blank.
        /// Given an item, it shows the item in a disabled ucEinzelverbraucher and sets the toolbar
        /// options from IsUserDefined.
        /// </summary>
        private void BearbeiteIndexChanged(EinzelverbraucherViewModelItem c)
        {
            BeForm.BackColor = ProgramManagement.Gui.Colors.BackGround;
            BeForm.Controls.Clear();
            if (c != null)
            {
                var eine = new ucEinzelverbraucher();
                eine.SetDisabled(true);
                eine.LoadEinzelverbraucher(c);
                BeForm.Controls.Add(eine);
                eine.Dock = DockStyle.Fill;

                SetPrintOptions(c.IsUserDefined);
                btOk.Enabled = true;
            }
        }

        /// <summary>
        /// Sets the menu state for an item: copy is always shown, while edit, delete and one
        /// separator follow IsUserDefined. It runs after SetMenuOptions in the select handler and
        /// overrides those entries.
        /// </summary>
        private void SetPrintOptions(bool isUserDefined)
        {
            SetKopierenEditEnabled(isUserDefined);
            SetLoeschenEnabled(isUserDefined);
            SetNewCopyEnabled(true);
            tsSeperatorForKopierenEdit.Visible = isUserDefined;
        }

        private void SetKopierenEditEnabled(bool isEnabled)
        {
            EditierentoolStripButton.Visible = isEnabled;
            contextMenuEdit.Visible = isEnabled;
        }

        private void SetNewCopyEnabled(bool isEnabled)
        {
            KopierentoolStripButton.Visible = isEnabled;
            contextMenuCopy.Visible = isEnabled;
        }

        /// <summary>
        /// Raised by ValueChanged of the yearly-demand editor on the generated panel. It stores the
        /// new value on the selected generated item and redraws that item's chart. Setting the
        /// editor's value in InitializeGeneriert can also raise it.
        /// </summary>
        private void BeforeImportChanged(object sender, EventArgs e)
        {
            ViewModel.SelectedGeneratedItem.Strombedarf = ((double)numericUpDownJahresverbrauchErzeugt.Value).ToDouble();
            PopulateBarChartGe(ViewModel.SelectedGeneratedItem);
        }

        /// <summary>
        /// Copies the editor's value into c.Strombedarf before the calculation, so
        /// MakeProfile.Calculate works from the value the editor shows. The monthly kWh results are
        /// shaped into single-value rows, as in PopulateChart.
        /// </summary>
        private void PopulateBarChartGe(ConsumptionGeneratedViewModelItem c)
        {
            c.Strombedarf = ((double)numericUpDownJahresverbrauchErzeugt.Value).ToDouble();
            ConsumptionListModel con = new MakeProfile().Calculate(c);
            List<double[]> dataDisplay = new List<double[]>();
            List<double> monateProjekt = con.MonateInkWh;
            for (int i = 0; i < monateProjekt.Count; i++)
            {
                dataDisplay.Add(new double[1]);
                dataDisplay[i][0] = monateProjekt[i];
            }

            ChartDTO chartDTO = new ChartDTO()
            {
                BeschriftungOhneEinheitYAchse = Resources.RS_Energie,
                EinheitYAchse = MessGroesse.Energie.KiloWattStunde().Einheitszeichen,
                Data = _presenter.SetDataTable(dataDisplay),
                ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn,
                Colors = ProgramManagement.Gui.Colors.StackedBarChartPalette
            };
            var chartPV = new ChartPV();
            ValuesContainer.Controls.Clear();
            ValuesContainer.Controls.Add(chartPV);
            chartPV.Dock = DockStyle.Fill;
            chartPV.ConfigureChart(chartDTO);
        }

        /// <summary>
        /// Collapses all nodes of the tree.
        /// </summary>
        public void CollapseAll()
        {
            ultraTree2.CollapseAll();
        }

        /// <summary>
        /// Fills the labels.
        /// </summary>
        /// <param name="c">The consumption item.</param>
        private void PopulateLabels(ConsumptionViewModelItem c)
        {
            // A null item, which is the case for a group root, hides the info panel, disables OK
            // and clears SelectedId. Otherwise the item's id becomes SelectedId.
            if (c == null)
            {
                groupBoxInfo.Visible = false;
                btOk.Enabled = false;
                ViewModel.SelectedId = Guid.Empty;
            }
            else
            {
                groupBoxInfo.Visible = true;
                btOk.Enabled = true;
                ViewModel.SelectedId = c.Id;
            }

            // Every field is reset to empty when the item is null, so nothing from the previous
            // item stays visible.
            textBoxName.Text = c == null ? string.Empty : c.Name;
            textBoxComment.Text = c == null ? string.Empty : c.Description;
            labelQuantityValues.Text = c == null ? string.Empty : c.NoOfValues.ToString();
            labelQuantityDays.Text = c == null ? string.Empty : c.NoOfDays.ToString();
            // This label shows TotalConsumptionCalculated through a format resource, while the
            // editor below shows the editable TotalConsumption.
            labelJahresstrombedarf.Text = c == null ? string.Empty : string.Format(Resources.RS_InhaltJahresverbrauch, c.TotalConsumptionCalculated);
            labelUpdateAt.Text = c == null ? string.Empty : c.UpdatedAt.ToString();
            // Setting Checked can raise CheckedChanged, which writes the flag back into
            // ViewModel.SelecedItem and redraws the chart.
            checkBoxShow.Checked = c != null && c.IsVerschieben;
            try
            {
                // With no item the editor shows 1, its configured minimum. Any exception from
                // setting the value is swallowed, so the delete state below is still updated.
                numericUpDownYearlyConsumption.Value = (decimal)(c == null ? (double)1
                                                                    : c.TotalConsumption);
            }
            catch (Exception)
            {
            }

            // Delete is available only for user-defined items.
            SetLoeschenEnabled(c != null && c.IsUserDefined);
        }

        /// <summary>
        /// Sets the menu state for a group. The select handler passes whether a root node is
        /// selected, so on any root the edit, copy and import entries are hidden. On a child, group
        /// 0 hides edit and copy, groups 1 and 2 show them, and ImportProfile with its separator
        /// appears only for group 1. Delete is always disabled here; the item-level code enables it
        /// again where allowed.
        /// </summary>
        private void SetMenuOptions(bool isUserDefined)
        {
            SetKopierenEditEnabled(_selection != UserSelection.LoadProfile && !isUserDefined);
            TssKopieren.Visible = _selection != UserSelection.LoadProfile && !isUserDefined;
            SetNewCopyEnabled(_selection != UserSelection.LoadProfile && !isUserDefined);
            tsSeperatorForKopierenEdit.Visible = _selection != UserSelection.LoadProfile && !isUserDefined;
            TssForNew.Visible = _selection == UserSelection.UsageProfile && !isUserDefined;
            ImportProfile.Visible = _selection == UserSelection.UsageProfile && !isUserDefined;
            SetLoeschenEnabled(false);
        }

        private void SetLoeschenEnabled(bool c)
        {
            tsBtDelete.Enabled = c;
            contextMenuDelete.Enabled = c;
        }

        /// <summary>
        /// Selektiert den Knoten
        /// </summary>
        private void NodeSelektieren()
        {
            // The search covers the children of each root in turn, and a match in a later group
            // overwrites an earlier one. An individual-consumer id therefore wins over a generated
            // id, which wins over a measured-value id.
            var selectedId = ViewModel.SelectedId;
            var selectedGeneratedId = ViewModel.SelectedGeneratedId;
            var selectedEinzelverbraucherId = ViewModel.SelectedEinzelverbraucherId;
            UltraTreeNode foundNode = null;

            // With no id set, the first root is chosen. The loops below replace it only if some
            // child key is Guid.Empty.
            if (selectedId.Equals(Guid.Empty) && selectedGeneratedId.Equals(Guid.Empty) && selectedEinzelverbraucherId.Equals(Guid.Empty))
            {
                foundNode = ultraTree2.Nodes[0];
            }

            foreach (var node in ultraTree2.Nodes[0].Nodes)
            {
                // Child keys were written with Guid.ToString in CreateTreeNode, so the Guid
                // constructor parses them back.
                if (selectedId.Equals(new Guid(((UltraTreeNode)node).Key)))
                {
                    foundNode = node;
                    break;
                }
            }

            foreach (var node in ultraTree2.Nodes[1].Nodes)
            {
                if (selectedGeneratedId.Equals(new Guid(((UltraTreeNode)node).Key)))
                {
                    foundNode = node;
                    break;
                }
            }

            foreach (var node in ultraTree2.Nodes[2].Nodes)
            {
                if (selectedEinzelverbraucherId.Equals(new Guid(((UltraTreeNode)node).Key)))
                {
                    foundNode = node;
                    break;
                }
            }

            // If nothing matches, the tree is left without a selection.
            if (foundNode != null)
            {
                foundNode.Selected = true;
                // When a child was found, every group is expanded and the tree scrolls so the
                // found node is at the top.
                if (!foundNode.IsRootLevelNode)
                {
                    ultraTree2.ExpandAll();
                }
                ultraTree2.ActiveNode = foundNode;
                ultraTree2.TopNode = foundNode;
            }
        }

        private void UltraTree2AfterSelect(object sender, SelectEventArgs e)
        {
            // A deselection arrives with no new nodes, and nothing is changed.
            if (e.NewSelections.Count < 1)
            {
                return;
            }

            // Maps the node to its group: a child (level 1) uses its parent's index and a root
            // uses its own. For example, the third child under the second root gives 1, so
            // _selection becomes UsageProfile and only panelGeneratedContainer is shown.
            int index = e.NewSelections[0].Level == 1 ? e.NewSelections[0].Parent.Index : e.NewSelections[0].Index;
            if (index == 0)
            {
                _selection = UserSelection.LoadProfile;
            }

            if (index == 1)
            {
                _selection = UserSelection.UsageProfile;
            }

            if (index == 2)
            {
                _selection = UserSelection.IndividualConsumer;
            }

            containerBeforeImport.Visible = (index == 0);
            panelGeneratedContainer.Visible = (index == 1);
            BeForm.Visible = (index == 2);
            // The menu state is set for the group first, and the item-specific calls below can
            // override it.
            SetMenuOptions(e.NewSelections[0].Level == 0);

            if (index == 0)
            {
                // Root nodes have no Tag, so c is null when a root is selected.
                var c = (ConsumptionViewModelItem)e.NewSelections[0].Tag; ;
                PopulateLabels(c);

                if (c != null)
                {
                    // The other two ids are cleared so that a leftover id from another group
                    // cannot win in NodeSelektieren after a later rebuild.
                    ViewModel.SelectedId = c.Id;
                    ViewModel.SelectedGeneratedId = Guid.Empty;
                    ViewModel.SelectedEinzelverbraucherId = Guid.Empty;

                    PopulateChart(_presenter);
                }
            }

            if (index == 1)
            {
                var c = (ConsumptionGeneratedViewModelItem)e.NewSelections[0].Tag; ;
                if (c != null)
                {
                    ViewModel.SelectedId = Guid.Empty;
                    ViewModel.SelectedGeneratedId = c.Id;
                    ViewModel.SelectedEinzelverbraucherId = Guid.Empty;
                }

                // Runs even for null so the generated panel is cleared when the root is selected.
                // The ids are set beforehand because InitializeGeneriert may raise
                // BeforeImportChanged, which works on ViewModel.SelectedGeneratedItem.
                InitializeGeneriert(c);

                if (c != null)
                {
                    PopulateBarChartGe(c);
                }
            }

            if (index == 2)
            {
                var c = (EinzelverbraucherViewModelItem)e.NewSelections[0].Tag; ;
                if (c != null)
                {
                    ViewModel.SelectedId = Guid.Empty;
                    ViewModel.SelectedGeneratedId = Guid.Empty;
                    ViewModel.SelectedEinzelverbraucherId = c.Id;
                }

                BearbeiteIndexChanged(c);
            }
        }

        /// <summary>
        /// Shows the demand editor and its labels only when there is an item, and empties both the
        /// chart host and the profile host in every case.
        /// </summary>
        private void InitializeGeneriert(ConsumptionGeneratedViewModelItem c)
        {
            labelEnergieVerbrauchLastprofil.Visible = c != null;
            labelKWhYear.Visible = c != null;
            numericUpDownJahresverbrauchErzeugt.Visible = c != null;
            ValuesContainer.Controls.Clear();
            panelGenerated.Controls.Clear();
            if (c != null)
            {
                // Assigning the value can raise ValueChanged, and with it BeforeImportChanged.
                numericUpDownJahresverbrauchErzeugt.Value = Convert.ToDecimal(c.Strombedarf);
                var profil = new GeneriertesProfil();
                panelGenerated.Controls.Clear();
                panelGenerated.Controls.Add(profil);
                profil.Dock = DockStyle.Fill;
                // The profile control receives btOk and is switched to read-only before the item
                // is loaded.
                profil.SetOkButton(btOk);
                profil.SetDisabled(true);
                profil.LoadProfil(c);

                SetPrintOptions(c.IsUserDefined);
            }
        }

        /// <summary>
        /// Checkboxshow checked changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void CheckBoxShowCheckedChanged(object sender, EventArgs e)
        {
            // Nothing is updated without a selected item. Otherwise the flag is stored on the item
            // and the chart is redrawn with it.
            if (ViewModel.SelecedItem == null)
            {
                return;
            }

            ViewModel.SelecedItem.IsVerschieben = checkBoxShow.Checked;
            PopulateChart(_presenter);
        }

        /// <summary>
        /// Deletes the event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void DeleteEvent(object sender, EventArgs e)
        {
            // Only a Yes answer deletes. The tree is then rebuilt, and NodeSelektieren picks
            // whichever ids the delete command left in ViewModel.
            if (MessageBox.Show(Resources.WollenSieDieAuswahlLoeschen, Resources.RS_AuswahlLoeschen, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ViewModel.OnDelete.Execute(null);
                TreeAufbauen();
                NodeSelektieren();
            }
        }

        /// <summary>
        /// Numerics the up down yearly consumption left.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void NumericUpDownYearlyConsumptionLeft(object sender, EventArgs e)
        {
            // Runs on Leave, so the value is committed once focus leaves the editor rather than on
            // each change.
            ViewModel.SelecedItem.TotalConsumption = (double)numericUpDownYearlyConsumption.Value;
            PopulateChart(_presenter);
        }

        /// <summary>
        /// Handles the Click event of the ButtonHelp control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ButtonHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Handles the HelpRequested event of the FormConsumptionSelection control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="hlpevent">The <see cref="HelpEventArgs"/> instance containing the event data.</param>
        private void FormConsumptionSelection_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        /// <summary>
        /// Shows the help.
        /// </summary>
        private void ShowHelp()
        {
            // The help button and the form's HelpRequested event (for example F1) both open the
            // consumption help topic.
            new HelpController().ShowHelp(HelpIDs.Consumption);
        }

        /// <summary>
        /// Edits the event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void EditEvent(object sender, EventArgs e)
        {
            // Each command handler follows the same order: run the ViewModel command, rebuild the
            // tree, then restore the selection from the ViewModel's ids.
            ViewModel.OnEdit.Execute(null);
            TreeAufbauen();
            NodeSelektieren();
        }

        /// <summary>
        /// Kopiert Event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void Kopiert(object sender, EventArgs e)
        {
            ViewModel.OnCopy.Execute(null);
            TreeAufbauen();
            NodeSelektieren();
        }

        /// <summary>
        /// Importierens der einzelverbraucher.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void ImportEinzelverbraucherEvent(object sender, EventArgs e)
        {
            // Any failure while reading or parsing, such as a missing entry or a bad number, ends
            // in a message naming the chosen file. Parsing finishes before the item is appended.
            try
            {
                ImportEinzelverbraucher();
            }
            catch (Exception)
            {
                MessageBox.Show(string.Format(Resources.RS_DateiKorrupt, ofdImportDialog.FileName));
            }
        }

        /// <summary>
        /// Reads a single appliance from a text file where each line holds one field. Line 0 is the
        /// name, lines 1 to 4 are numbers, lines 6 to 12 are the seven semicolon-separated timer
        /// rows (each added to both timer lists), line 13 is a flag, line 14 holds one flag per day
        /// of the year, lines 15 to 21 are scalars, and lines 22 to 28 are seven rows of uses per
        /// hour. A file with fewer lines throws IndexOutOfRange before the new item is appended.
        /// </summary>
        private void ImportEinzelverbraucher()
        {
            // Cancelling the dialog returns without reading anything.
            ofdImportDialog.Filter = Resources.ImportText;
            if (ofdImportDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            List<string> values = new List<string>();

            string line;
            // All lines are read into memory first, and the code below addresses them by position.
            StreamReader r = new StreamReader(ofdImportDialog.FileName);
            while ((line = r.ReadLine()) != null)
            {
                values.Add(line);
            }

            r.Close();

            // The new item is filled first and appended only after every field has been read.
            var item = new EinzelverbraucherViewModelItem();

            // The three list-of-lists properties start empty, so the rows read below are the only
            // ones they hold.
            item.BenutzungenProStunde.Clear();
            item.ZeitschaltuhrTyp1.Clear();
            item.ZeitschaltuhrTyp3.Clear();

            item.CreatedAt = DateTime.Now;
            item.Id = Guid.NewGuid();
            item.IsUserDefined = false;
            item.UpdatedAt = DateTime.Now;
            item.Name = values[0];
            item.Typ = values[1].ToInt();
            item.Leistung = values[2].ToDouble();
            item.Jahresstrombedarf = values[3].ToDouble();
            item.StandbyLeistung = values[4].ToDouble();

            // Each row keeps only non-empty entries, so a trailing separator adds no element:
            // "1;0;1;" yields three entries.
            item.ZeitschaltuhrTyp1.Add(values[6].Split(';').Where(x => x != "").Select(x => x.ToBool()).ToList());
            item.ZeitschaltuhrTyp3.Add(values[6].Split(';').Where(x => x != "").Select(x => x.ToBool()).ToList());

            item.ZeitschaltuhrTyp1.Add(values[7].Split(';').Where(x => x != "").Select(x => x.ToBool()).ToList());
            item.ZeitschaltuhrTyp3.Add(values[7].Split(';').Where(x => x != "").Select(x => x.ToBool()).ToList());

            item.ZeitschaltuhrTyp1.Add(values[8].Split(';').Where(x => x != "").Select(x => x.ToBool()).ToList());
            item.ZeitschaltuhrTyp3.Add(values[8].Split(';').Where(x => x != "").Select(x => x.ToBool()).ToList());

            item.ZeitschaltuhrTyp1.Add(values[9].Split(';').Where(x => x != "").Select(x => x.ToBool()).ToList());
            item.ZeitschaltuhrTyp3.Add(values[9].Split(';').Where(x => x != "").Select(x => x.ToBool()).ToList());

            item.ZeitschaltuhrTyp1.Add(values[10].Split(';').Where(x => x != "").Select(x => x.ToBool()).ToList());
            item.ZeitschaltuhrTyp3.Add(values[10].Split(';').Where(x => x != "").Select(x => x.ToBool()).ToList());

            item.ZeitschaltuhrTyp1.Add(values[11].Split(';').Where(x => x != "").Select(x => x.ToBool()).ToList());
            item.ZeitschaltuhrTyp3.Add(values[11].Split(';').Where(x => x != "").Select(x => x.ToBool()).ToList());

            item.ZeitschaltuhrTyp1.Add(values[12].Split(';').Where(x => x != "").Select(x => x.ToBool()).ToList());
            item.ZeitschaltuhrTyp3.Add(values[12].Split(';').Where(x => x != "").Select(x => x.ToBool()).ToList());

            item.AlleTageGleich = values[13].ToBool();

            // values[14] is one flat list. The index i runs across months without being reset, so
            // the flag for month x, day z is at the sum of Monatstage[0..x-1] plus z. Fewer
            // entries than days in the year throws.
            var split = values[14].Split(';');
            int i = 0;
            for (int x = 0; x < Date.Monatstage.Length; x++)
            {
                for (int z = 0; z < Date.Monatstage[x]; z++)
                {
                    item.Jahresschaltuhr[x][z] = split[i].ToBool();
                    i++;
                }
            }

            item.IsDauerverbraucher = values[15].ToBool();
            item.Jahresstrombedarf = values[16].ToDouble();
            item.schaltetAlle = values[17].ToInt();
            item.StundenOrMinuten = values[18].ToInt();
            item.WeitereEinschraenkungTyp1 = values[19].ToInt();
            // values[19] fills both restriction fields, just as each timer row above fills both
            // timer lists.
            item.WeitereEinschraenkungTyp3 = values[19].ToInt();
            item.NutzungsdauerOrStrombedarf = values[20].ToInt();
            item.NutzungsdauerOrStrombedarfisActive = values[21].ToInt();

            // Seven rows of integer uses per hour, filtered of empty entries in the same way as
            // the timer rows.
            item.BenutzungenProStunde.Add(values[22].Split(';').Where(x => x != "").Select(x => x.ToInt()).ToList());
            item.BenutzungenProStunde.Add(values[23].Split(';').Where(x => x != "").Select(x => x.ToInt()).ToList());
            item.BenutzungenProStunde.Add(values[24].Split(';').Where(x => x != "").Select(x => x.ToInt()).ToList());
            item.BenutzungenProStunde.Add(values[25].Split(';').Where(x => x != "").Select(x => x.ToInt()).ToList());
            item.BenutzungenProStunde.Add(values[26].Split(';').Where(x => x != "").Select(x => x.ToInt()).ToList());
            item.BenutzungenProStunde.Add(values[27].Split(';').Where(x => x != "").Select(x => x.ToInt()).ToList());
            item.BenutzungenProStunde.Add(values[28].Split(';').Where(x => x != "").Select(x => x.ToInt()).ToList());

            // Appended only after every field has been parsed; OnGenerate then runs with the new
            // item in the list.
            ViewModel.ItemsEinzelverbraucher.Add(item);

            ViewModel.OnGenerate.Execute(null);
        }

        /// <summary>
        /// Reads the double value.
        /// </summary>
        /// <param name="bytes">The bytes.</param>
        /// <returns></returns>
        private static double ReadDoubleValue(byte[] bytes)
        {
            // Turns six bytes into a double by assembling its bits. The bytes are reversed, so
            // sixByte[0] is the last input byte. Its top bit becomes Sign, its low 7 bits (the %
            // 0x80) together with bytes 4 down to 1 form a 39-bit field named Exponent, and byte 0
            // becomes Fraction. The method needs at least six bytes; a shorter array throws
            // IndexOutOfRange.
            long[] sixByte = new long[6];

            sixByte[0] = bytes[5];
            sixByte[1] = bytes[4];
            sixByte[2] = bytes[3];
            sixByte[3] = bytes[2];
            sixByte[4] = bytes[1];
            sixByte[5] = bytes[0];

            long Sign = (sixByte[0] & 0x80) >> 7;
            long Exponent = ((sixByte[0] % 0x80 << 32) + (sixByte[1] << 24) + (sixByte[2] << 16) + (sixByte[3] << 8) + sixByte[4]);
            long Fraction = sixByte[5];

            // A zero in byte 0 yields 0, whatever the other bytes hold.
            if (Fraction == 0)
            {
                return 0;
            }
            Fraction += 0x37E;

            // Sign goes to bit 63 and Fraction, after the offset, to bits 52 and up; the sum is at
            // most 255 + 0x37E, so it fits in 11 bits. Exponent shifted by 13 fills bits 13 to 51,
            // and the lowest 13 bits stay zero.
            return BitConverter.Int64BitsToDouble((Sign << 63) + (Fraction << 52) + (Exponent << 13));
        }

        /// <summary>
        /// Imports the values of a load profile.
        /// </summary>
        private void ImportLastprofilValues()
        {
            // The previous file name is cleared so the dialog does not preselect the last file.
            ofdImportDialog.Filter = Resources.LastProfilDateiImporteren;

            ofdImportDialog.FileName = "";

            string name = "";

            // Ten day curves of 24 hourly values each, plus 12 monthly values.
            double[,] values = new double[10, 24];
            double[] months = new double[12];

            if (ofdImportDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The expected layout is 17 header bytes (read but not used), a 255-byte name,
                    // 10 × 24 six-byte values and then 12 six-byte values, 1784 bytes in all.
                    byte[] header = new byte[17];

                    byte[] nameBytes = new byte[255];

                    // FileShare.ReadWrite lets the file open even while another process has it
                    // open for writing.
                    using (BinaryReader b = new BinaryReader(File.Open(ofdImportDialog.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    {
                        header = b.ReadBytes(header.Length);

                        nameBytes = b.ReadBytes(nameBytes.Length);

                        // The name is decoded with the system default code page and cut at the
                        // first NUL character. A name with no NUL keeps the whole decoded block.
                        string nameString = new string(Encoding.Default.GetChars(nameBytes));

                        name = nameString.Split((char)0)[0];

                        for (int c = 0; c < 10; c++)
                        {
                            for (int z = 0; z < 24; z++)
                            {
                                // ReadBytes returns fewer bytes at end of file, which makes
                                // ReadDoubleValue throw. The catch below turns a short file into
                                // the corrupt-file message.
                                byte[] currrentValue = b.ReadBytes(6);
                                values[c, z] = ReadDoubleValue(currrentValue);
                            }
                        }

                        for (int c = 0; c < 12; c++)
                        {
                            byte[] currrentValue = b.ReadBytes(6);
                            months[c] = ReadDoubleValue(currrentValue);
                        }
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(string.Format(Resources.RS_DateiKorrupt, ofdImportDialog.FileName));
                    return;
                }

                // The new item is appended first and filled through its list index. A cancel or a
                // read error returns before this point, so nothing is added then.
                ViewModel.ItemsGenerated.Add(new ConsumptionGeneratedViewModelItem());

                var index = ViewModel.ItemsGenerated.Count - 1;
                var generated = ViewModel.ItemsGenerated[index];
                generated.CreatedAt = DateTime.Now;
                generated.HasDifferentJahresverlauf = true;
                generated.HasDifferentTagesverlauf = true;
                generated.HasUrlaubszeiten = true;
                generated.Id = Guid.NewGuid();
                generated.IsUserDefined = true;
                generated.Name = name;
                generated.UpdatedAt = DateTime.Now;

                // One buffer is reused for all ten curves; ToList copies it each time, so each
                // property gets its own list.
                var dayValues = new double[24];

                // Rows 0 to 9 go, in order, to WinterWerktag, WinterSamstag, WinterSonntag, the
                // three Uebergang curves, the three Sommer curves and Urlaubstag.
                for (int z = 0; z < 24; z++) dayValues[z] = values[0, z]; generated.WinterWerktag = dayValues.ToList<double>();
                for (int z = 0; z < 24; z++) dayValues[z] = values[1, z]; generated.WinterSamstag = dayValues.ToList<double>();
                for (int z = 0; z < 24; z++) dayValues[z] = values[2, z]; generated.WinterSonntag = dayValues.ToList<double>();

                for (int z = 0; z < 24; z++) dayValues[z] = values[3, z]; generated.UebergangWerktag = dayValues.ToList<double>();
                for (int z = 0; z < 24; z++) dayValues[z] = values[4, z]; generated.UebergangSamstag = dayValues.ToList<double>();
                for (int z = 0; z < 24; z++) dayValues[z] = values[5, z]; generated.UebergangSonntag = dayValues.ToList<double>();

                for (int z = 0; z < 24; z++) dayValues[z] = values[6, z]; generated.SommerWerktag = dayValues.ToList<double>();
                for (int z = 0; z < 24; z++) dayValues[z] = values[7, z]; generated.SommerSamstag = dayValues.ToList<double>();
                for (int z = 0; z < 24; z++) dayValues[z] = values[8, z]; generated.SommerSonntag = dayValues.ToList<double>();
                for (int z = 0; z < 24; z++) dayValues[z] = values[9, z]; generated.Urlaubstag = dayValues.ToList<double>();

                generated.Jahresverlauf = months.ToList<double>();

                ViewModel.OnImportLastprofil.Execute(null);
            }
        }

        /// <summary>
        /// Import Event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void ImportEvent(object sender, EventArgs e)
        {
            // Clearing the other two ids makes NodeSelektieren land on the measured-value group
            // after the rebuild; a leftover generated or individual id would otherwise override
            // it.
            ViewModel.SelectedEinzelverbraucherId = Guid.Empty;
            ViewModel.SelectedGeneratedId = Guid.Empty;
            ViewModel.OnImport.Execute(null);
            TreeAufbauen();
            NodeSelektieren();
        }

        private void GenerateProfil(object sender, EventArgs e)
        {
            // Only the individual-consumer id is cleared, so after the rebuild a generated id left
            // in ViewModel takes precedence over a measured-value id.
            ViewModel.SelectedEinzelverbraucherId = Guid.Empty;
            ViewModel.OnGenerate.Execute(null);
            // When the command leaves a selected generated item, the generated panel and its chart
            // are filled directly, before the tree is rebuilt.
            if (ViewModel.SelectedGeneratedItem != null)
            {
                InitializeGeneriert(ViewModel.SelectedGeneratedItem);
                PopulateBarChartGe(ViewModel.SelectedGeneratedItem);
            }
            TreeAufbauen();
            NodeSelektieren();
        }

        private void NewItem(object sender, EventArgs e)
        {
            ViewModel.OnEinzelverbraucher.Execute(null);
            TreeAufbauen();
            NodeSelektieren();
        }

        private void ImportLastprofil(object sender, EventArgs e)
        {
            // The tree is rebuilt and reselected even when the dialog was cancelled or the file
            // was rejected.
            ImportLastprofilValues();
            TreeAufbauen();
            NodeSelektieren();
        }

        /// <summary>
        /// Disposes the designer components container, which owns the context menu created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: panelDetails stacks three fill-docked panels (generated, measured-value
        /// and individual), and the select handler shows one at a time. Each toolbar entry and its
        /// context-menu counterpart are wired to the same handler. The tree's AfterSelect drives
        /// the detail view, and the two yearly-demand editors commit on ValueChanged and on Leave
        /// respectively.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tableLayoutPanelMain = new TableLayoutPanel();
            splitContainer = new SplitContainer();
            ultraTree2 = new UltraTree();
            contextMenuTree = new ContextMenuStrip(components);
            contextMenuNew = new ToolStripMenuItem();
            contextMenuNewFromMeasuredValues = new ToolStripMenuItem();
            contextMenuNewFromDailyProfiles = new ToolStripMenuItem();
            contextMenuNewIndividualConsumer = new ToolStripMenuItem();
            contextMenuEdit = new ToolStripMenuItem();
            contextMenuCopy = new ToolStripMenuItem();
            contextMenuDelete = new ToolStripMenuItem();
            panelDetails = new Panel();
            panelGeneratedContainer = new Panel();
            tableLayoutPanelGenerated = new TableLayoutPanel();
            ValuesContainer = new Panel();
            labelEnergieVerbrauchLastprofil = new Label();
            numericUpDownJahresverbrauchErzeugt = new AlsavexNumericEditor();
            labelKWhYear = new Label();
            panelGenerated = new Panel();
            buttonImport = new Button();
            containerBeforeImport = new Panel();
            groupBoxInfo = new TableLayoutPanel();
            textBoxName = new UltraTextEditor();
            textBoxComment = new UltraTextEditor();
            labelName = new Label();
            labelComment = new Label();
            labelQuantityValuesCaption = new Label();
            labelQuantityDaysCaption = new Label();
            labelEnergyConsumptionCaption = new Label();
            labelJahresstrombedarf = new Label();
            labelQuantityDays = new Label();
            labelQuantityValues = new Label();
            labelSpacer = new Label();
            labelUpdateAtCaption = new Label();
            numericUpDownYearlyConsumption = new AlsavexNumericEditor();
            labelUpdateAt = new Label();
            labelYearlyConsumption = new Label();
            labelYearlyConsumptionUnit = new Label();
            checkBoxShow = new CheckBox();
            GrTablContainer = new Panel();
            BeForm = new Panel();
            toolStrip = new ToolStrip();
            TsBtNew = new ToolStripDropDownButton();
            tsMenuNewFromMeasuredValues = new ToolStripMenuItem();
            tsMenuNewFromDailyProfiles = new ToolStripMenuItem();
            tsMenuNewIndividualConsumer = new ToolStripMenuItem();
            TssKopieren = new ToolStripSeparator();
            EditierentoolStripButton = new ToolStripButton();
            tsSeperatorForKopierenEdit = new ToolStripSeparator();
            KopierentoolStripButton = new ToolStripButton();
            tsSeparatorDelete = new ToolStripSeparator();
            tsBtDelete = new ToolStripButton();
            TssForNew = new ToolStripSeparator();
            ImportProfile = new ToolStripButton();
            panelButtons = new Panel();
            buttonHelp = new Button();
            btCancel = new Button();
            btOk = new Button();
            ofdImportDialog = new OpenFileDialog();
            tableLayoutPanelMain.SuspendLayout();
            ((ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            ((ISupportInitialize)ultraTree2).BeginInit();
            contextMenuTree.SuspendLayout();
            panelDetails.SuspendLayout();
            panelGeneratedContainer.SuspendLayout();
            tableLayoutPanelGenerated.SuspendLayout();
            ((ISupportInitialize)numericUpDownJahresverbrauchErzeugt).BeginInit();
            containerBeforeImport.SuspendLayout();
            groupBoxInfo.SuspendLayout();
            ((ISupportInitialize)textBoxName).BeginInit();
            ((ISupportInitialize)textBoxComment).BeginInit();
            ((ISupportInitialize)numericUpDownYearlyConsumption).BeginInit();
            toolStrip.SuspendLayout();
            panelButtons.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.BackColor = SystemColors.ControlLight;
            tableLayoutPanelMain.ColumnCount = 2;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanelMain.Controls.Add(splitContainer, 0, 1);
            tableLayoutPanelMain.Controls.Add(toolStrip, 0, 0);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            tableLayoutPanelMain.RowCount = 3;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F));
            tableLayoutPanelMain.Size = new Size(1082, 749);
            tableLayoutPanelMain.TabIndex = 0;
            // 
            // splitContainer
            // 
            splitContainer.BackColor = SystemColors.Control;
            tableLayoutPanelMain.SetColumnSpan(splitContainer, 2);
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.Location = new Point(3, 49);
            splitContainer.Name = "splitContainer";
            splitContainer.Panel1.BackColor = Color.White;
            splitContainer.Panel1.Controls.Add(ultraTree2);
            splitContainer.Panel2.Controls.Add(panelDetails);
            splitContainer.Size = new Size(1076, 651);
            splitContainer.SplitterDistance = 300;
            splitContainer.SplitterWidth = 10;
            splitContainer.TabIndex = 0;
            // 
            // ultraTree2
            // 
            ultraTree2.AllowAutoDragScrolling = false;
            ultraTree2.ContextMenuStrip = contextMenuTree;
            ultraTree2.Dock = DockStyle.Fill;
            ultraTree2.HideSelection = false;
            ultraTree2.Location = new Point(0, 0);
            ultraTree2.Margin = new Padding(0);
            ultraTree2.Name = "ultraTree2";
            ultraTree2.Size = new Size(300, 651);
            ultraTree2.TabIndex = 1;
            ultraTree2.AfterSelect += new AfterNodeSelectEventHandler(UltraTree2AfterSelect);
            // 
            // contextMenuTree
            // 
            contextMenuTree.Items.AddRange(new ToolStripItem[] { contextMenuNew, contextMenuEdit, contextMenuCopy, contextMenuDelete });
            contextMenuTree.Name = "contextMenuTree";
            contextMenuTree.Size = new Size(173, 92);
            // 
            // contextMenuNew
            // 
            contextMenuNew.DropDownItems.AddRange(new ToolStripItem[] { contextMenuNewFromMeasuredValues, contextMenuNewFromDailyProfiles, contextMenuNewIndividualConsumer });
            contextMenuNew.Image = Images.neu;
            contextMenuNew.Name = "contextMenuNew";
            contextMenuNew.Size = new Size(172, 22);
            contextMenuNew.Text = Resources.RS_Neu;
            // 
            // contextMenuNewFromMeasuredValues
            // 
            contextMenuNewFromMeasuredValues.Name = "contextMenuNewFromMeasuredValues";
            contextMenuNewFromMeasuredValues.Size = new Size(223, 22);
            contextMenuNewFromMeasuredValues.Text = Resources.RS_Lastprofil_ausMesswerten;
            contextMenuNewFromMeasuredValues.Click += new EventHandler(ImportEvent);
            // 
            // contextMenuNewFromDailyProfiles
            // 
            contextMenuNewFromDailyProfiles.Name = "contextMenuNewFromDailyProfiles";
            contextMenuNewFromDailyProfiles.Size = new Size(223, 22);
            contextMenuNewFromDailyProfiles.Text = Resources.RS_Lastprofil_ausTagesverlaufen;
            contextMenuNewFromDailyProfiles.Click += new EventHandler(GenerateProfil);
            // 
            // contextMenuNewIndividualConsumer
            // 
            contextMenuNewIndividualConsumer.Name = "contextMenuNewIndividualConsumer";
            contextMenuNewIndividualConsumer.Size = new Size(223, 22);
            contextMenuNewIndividualConsumer.Text = Resources.RS_Einzelverbraucher;
            contextMenuNewIndividualConsumer.Click += new EventHandler(NewItem);
            // 
            // contextMenuEdit
            // 
            contextMenuEdit.Image = Images.bearbeiten;
            contextMenuEdit.Name = "contextMenuEdit";
            contextMenuEdit.Size = new Size(172, 22);
            contextMenuEdit.Text = Resources.RS_Bearbeiten;
            contextMenuEdit.Click += new EventHandler(EditEvent);
            // 
            // contextMenuCopy
            // 
            contextMenuCopy.Image = Images.kopieren;
            contextMenuCopy.Name = "contextMenuCopy";
            contextMenuCopy.Size = new Size(172, 22);
            contextMenuCopy.Text = Resources.RS_Kopieren;
            contextMenuCopy.Click += new EventHandler(Kopiert);
            // 
            // contextMenuDelete
            // 
            contextMenuDelete.Image = Images.loeschen;
            contextMenuDelete.Name = "contextMenuDelete";
            contextMenuDelete.Size = new Size(172, 22);
            contextMenuDelete.Text = Resources.RS_Loeschen;
            contextMenuDelete.Click += new EventHandler(DeleteEvent);
            // 
            // panelDetails
            // 
            panelDetails.BackColor = Color.White;
            panelDetails.Controls.Add(panelGeneratedContainer);
            panelDetails.Controls.Add(containerBeforeImport);
            panelDetails.Controls.Add(BeForm);
            panelDetails.Dock = DockStyle.Fill;
            panelDetails.Location = new Point(0, 0);
            panelDetails.Margin = new Padding(0);
            panelDetails.Name = "panelDetails";
            panelDetails.Size = new Size(766, 651);
            panelDetails.TabIndex = 3;
            // 
            // panelGeneratedContainer
            // 
            panelGeneratedContainer.Controls.Add(tableLayoutPanelGenerated);
            panelGeneratedContainer.Dock = DockStyle.Fill;
            panelGeneratedContainer.Location = new Point(0, 0);
            panelGeneratedContainer.Name = "panelGeneratedContainer";
            panelGeneratedContainer.Size = new Size(766, 651);
            panelGeneratedContainer.TabIndex = 18;
            // 
            // tableLayoutPanelGenerated
            // 
            tableLayoutPanelGenerated.BackColor = SystemColors.ButtonHighlight;
            tableLayoutPanelGenerated.ColumnCount = 6;
            tableLayoutPanelGenerated.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanelGenerated.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            tableLayoutPanelGenerated.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanelGenerated.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanelGenerated.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelGenerated.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanelGenerated.Controls.Add(ValuesContainer, 1, 2);
            tableLayoutPanelGenerated.Controls.Add(labelEnergieVerbrauchLastprofil, 1, 1);
            tableLayoutPanelGenerated.Controls.Add(numericUpDownJahresverbrauchErzeugt, 2, 1);
            tableLayoutPanelGenerated.Controls.Add(labelKWhYear, 3, 1);
            tableLayoutPanelGenerated.Controls.Add(panelGenerated, 1, 3);
            tableLayoutPanelGenerated.Controls.Add(buttonImport, 4, 1);
            tableLayoutPanelGenerated.Dock = DockStyle.Fill;
            tableLayoutPanelGenerated.Location = new Point(0, 0);
            tableLayoutPanelGenerated.Margin = new Padding(0);
            tableLayoutPanelGenerated.Name = "tableLayoutPanelGenerated";
            tableLayoutPanelGenerated.RowCount = 12;
            tableLayoutPanelGenerated.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanelGenerated.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelGenerated.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelGenerated.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelGenerated.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelGenerated.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelGenerated.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelGenerated.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelGenerated.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelGenerated.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelGenerated.RowStyles.Add(new RowStyle(SizeType.Absolute, 16F));
            tableLayoutPanelGenerated.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanelGenerated.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanelGenerated.Size = new Size(766, 651);
            tableLayoutPanelGenerated.TabIndex = 3;
            // 
            // ValuesContainer
            // 
            tableLayoutPanelGenerated.SetColumnSpan(ValuesContainer, 4);
            ValuesContainer.Dock = DockStyle.Fill;
            ValuesContainer.Location = new Point(13, 43);
            ValuesContainer.Name = "ValuesContainer";
            ValuesContainer.Size = new Size(740, 196);
            ValuesContainer.TabIndex = 18;
            // 
            // labelEnergieVerbrauchLastprofil
            // 
            labelEnergieVerbrauchLastprofil.Anchor = AnchorStyles.Left;
            labelEnergieVerbrauchLastprofil.AutoSize = true;
            labelEnergieVerbrauchLastprofil.Location = new Point(13, 18);
            labelEnergieVerbrauchLastprofil.Name = "labelEnergieVerbrauchLastprofil";
            labelEnergieVerbrauchLastprofil.Size = new Size(111, 13);
            labelEnergieVerbrauchLastprofil.TabIndex = 0;
            labelEnergieVerbrauchLastprofil.Text = Resources.rs_Jahresstrombedarf;
            // 
            // numericUpDownJahresverbrauchErzeugt
            // 
            numericUpDownJahresverbrauchErzeugt.Anchor = AnchorStyles.Left;
            numericUpDownJahresverbrauchErzeugt.BorderStyle = BorderStyle.None;
            numericUpDownJahresverbrauchErzeugt.Location = new Point(213, 17);
            numericUpDownJahresverbrauchErzeugt.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            numericUpDownJahresverbrauchErzeugt.Name = "numericUpDownJahresverbrauchErzeugt";
            numericUpDownJahresverbrauchErzeugt.Size = new Size(94, 16);
            numericUpDownJahresverbrauchErzeugt.TabIndex = 15;
            numericUpDownJahresverbrauchErzeugt.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            numericUpDownJahresverbrauchErzeugt.ValueChanged += new EventHandler(BeforeImportChanged);
            // 
            // labelKWhYear
            // 
            labelKWhYear.Anchor = AnchorStyles.Left;
            labelKWhYear.AutoSize = true;
            labelKWhYear.Location = new Point(313, 18);
            labelKWhYear.Name = "labelKWhYear";
            labelKWhYear.Size = new Size(30, 13);
            labelKWhYear.TabIndex = 16;
            labelKWhYear.Text = MessGroesse.Energie.KiloWattStunde().Einheitszeichen;
            // 
            // panelGenerated
            // 
            tableLayoutPanelGenerated.SetColumnSpan(panelGenerated, 4);
            panelGenerated.Dock = DockStyle.Fill;
            panelGenerated.Location = new Point(13, 245);
            panelGenerated.Name = "panelGenerated";
            tableLayoutPanelGenerated.SetRowSpan(panelGenerated, 7);
            panelGenerated.Size = new Size(740, 376);
            panelGenerated.TabIndex = 19;
            // 
            // buttonImport
            // 
            buttonImport.Location = new Point(413, 13);
            buttonImport.Name = "buttonImport";
            buttonImport.Size = new Size(75, 23);
            buttonImport.TabIndex = 0;
            buttonImport.Text = "Import";
            buttonImport.UseVisualStyleBackColor = true;
            buttonImport.Visible = false;
            buttonImport.Click += new EventHandler(ImportEinzelverbraucherEvent);
            // 
            // containerBeforeImport
            // 
            containerBeforeImport.Controls.Add(groupBoxInfo);
            containerBeforeImport.Dock = DockStyle.Fill;
            containerBeforeImport.Location = new Point(0, 0);
            containerBeforeImport.Name = "containerBeforeImport";
            containerBeforeImport.Size = new Size(766, 651);
            containerBeforeImport.TabIndex = 18;
            // 
            // groupBoxInfo
            // 
            groupBoxInfo.BackColor = SystemColors.ButtonHighlight;
            groupBoxInfo.ColumnCount = 5;
            groupBoxInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            groupBoxInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            groupBoxInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            groupBoxInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            groupBoxInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            groupBoxInfo.Controls.Add(textBoxName, 2, 4);
            groupBoxInfo.Controls.Add(textBoxComment, 2, 5);
            groupBoxInfo.Controls.Add(labelName, 1, 4);
            groupBoxInfo.Controls.Add(labelComment, 1, 5);
            groupBoxInfo.Controls.Add(labelQuantityValuesCaption, 1, 6);
            groupBoxInfo.Controls.Add(labelQuantityDaysCaption, 1, 7);
            groupBoxInfo.Controls.Add(labelEnergyConsumptionCaption, 1, 8);
            groupBoxInfo.Controls.Add(labelJahresstrombedarf, 2, 8);
            groupBoxInfo.Controls.Add(labelQuantityDays, 2, 7);
            groupBoxInfo.Controls.Add(labelQuantityValues, 2, 6);
            groupBoxInfo.Controls.Add(labelSpacer, 0, 4);
            groupBoxInfo.Controls.Add(labelUpdateAtCaption, 1, 9);
            groupBoxInfo.Controls.Add(numericUpDownYearlyConsumption, 2, 1);
            groupBoxInfo.Controls.Add(labelUpdateAt, 2, 9);
            groupBoxInfo.Controls.Add(labelYearlyConsumption, 1, 1);
            groupBoxInfo.Controls.Add(labelYearlyConsumptionUnit, 3, 1);
            groupBoxInfo.Controls.Add(checkBoxShow, 2, 2);
            groupBoxInfo.Controls.Add(GrTablContainer, 1, 3);
            groupBoxInfo.Dock = DockStyle.Fill;
            groupBoxInfo.Location = new Point(0, 0);
            groupBoxInfo.Margin = new Padding(0);
            groupBoxInfo.Name = "groupBoxInfo";
            groupBoxInfo.RowCount = 12;
            groupBoxInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            groupBoxInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            groupBoxInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            groupBoxInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            groupBoxInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            groupBoxInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            groupBoxInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            groupBoxInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            groupBoxInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            groupBoxInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            groupBoxInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 16F));
            groupBoxInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            groupBoxInfo.Size = new Size(766, 651);
            groupBoxInfo.TabIndex = 2;
            // 
            // textBoxName
            // 
            groupBoxInfo.SetColumnSpan(textBoxName, 2);
            textBoxName.Dock = DockStyle.Fill;
            textBoxName.Enabled = false;
            textBoxName.Location = new Point(213, 378);
            textBoxName.MaxLength = 255;
            textBoxName.Name = "textBoxName";
            textBoxName.Size = new Size(540, 21);
            textBoxName.TabIndex = 1;
            textBoxName.Text = string.Empty;
            // 
            // textBoxComment
            // 
            groupBoxInfo.SetColumnSpan(textBoxComment, 2);
            textBoxComment.Dock = DockStyle.Fill;
            textBoxComment.Enabled = false;
            textBoxComment.Location = new Point(213, 408);
            textBoxComment.MaxLength = 1024;
            textBoxComment.Multiline = true;
            textBoxComment.Name = "textBoxComment";
            textBoxComment.Size = new Size(540, 94);
            textBoxComment.TabIndex = 3;
            textBoxComment.Text = string.Empty;
            // 
            // labelName
            // 
            labelName.Anchor = AnchorStyles.Left;
            labelName.AutoSize = true;
            labelName.Location = new Point(13, 383);
            labelName.Name = "labelName";
            labelName.Size = new Size(69, 13);
            labelName.TabIndex = 0;
            labelName.Text = Resources.rs_Bezeichnung;
            // 
            // labelComment
            // 
            labelComment.AutoSize = true;
            labelComment.Location = new Point(13, 405);
            labelComment.Name = "labelComment";
            labelComment.Size = new Size(60, 13);
            labelComment.TabIndex = 2;
            labelComment.Text = Resources.RS_Kommentar;
            // 
            // labelQuantityValuesCaption
            // 
            labelQuantityValuesCaption.Anchor = AnchorStyles.Left;
            labelQuantityValuesCaption.AutoSize = true;
            labelQuantityValuesCaption.Location = new Point(13, 513);
            labelQuantityValuesCaption.Name = "labelQuantityValuesCaption";
            labelQuantityValuesCaption.Size = new Size(71, 13);
            labelQuantityValuesCaption.TabIndex = 4;
            labelQuantityValuesCaption.Text = Resources.RS_AnzahlWerte;
            // 
            // labelQuantityDaysCaption
            // 
            labelQuantityDaysCaption.Anchor = AnchorStyles.Left;
            labelQuantityDaysCaption.AutoSize = true;
            labelQuantityDaysCaption.Location = new Point(13, 543);
            labelQuantityDaysCaption.Name = "labelQuantityDaysCaption";
            labelQuantityDaysCaption.Size = new Size(67, 13);
            labelQuantityDaysCaption.TabIndex = 6;
            labelQuantityDaysCaption.Text = Resources.RS_AnzahlTage;
            // 
            // labelEnergyConsumptionCaption
            // 
            labelEnergyConsumptionCaption.Anchor = AnchorStyles.Left;
            labelEnergyConsumptionCaption.AutoSize = true;
            labelEnergyConsumptionCaption.Location = new Point(13, 573);
            labelEnergyConsumptionCaption.Name = "labelEnergyConsumptionCaption";
            labelEnergyConsumptionCaption.Size = new Size(132, 13);
            labelEnergyConsumptionCaption.TabIndex = 8;
            labelEnergyConsumptionCaption.Text = Resources.RS_EnergieverbrauchProJahr;
            // 
            // labelJahresstrombedarf
            // 
            labelJahresstrombedarf.Anchor = AnchorStyles.Left;
            labelJahresstrombedarf.AutoSize = true;
            labelJahresstrombedarf.ForeColor = SystemColors.ControlDarkDark;
            labelJahresstrombedarf.Location = new Point(213, 573);
            labelJahresstrombedarf.Name = "labelJahresstrombedarf";
            labelJahresstrombedarf.Size = new Size(35, 13);
            labelJahresstrombedarf.TabIndex = 9;
            labelJahresstrombedarf.Text = string.Empty;
            // 
            // labelQuantityDays
            // 
            labelQuantityDays.Anchor = AnchorStyles.Left;
            labelQuantityDays.AutoSize = true;
            labelQuantityDays.ForeColor = SystemColors.ControlDarkDark;
            labelQuantityDays.Location = new Point(213, 543);
            labelQuantityDays.Name = "labelQuantityDays";
            labelQuantityDays.Size = new Size(35, 13);
            labelQuantityDays.TabIndex = 7;
            labelQuantityDays.Text = string.Empty;
            // 
            // labelQuantityValues
            // 
            labelQuantityValues.Anchor = AnchorStyles.Left;
            labelQuantityValues.AutoSize = true;
            labelQuantityValues.ForeColor = SystemColors.ControlDarkDark;
            labelQuantityValues.Location = new Point(213, 513);
            labelQuantityValues.Name = "labelQuantityValues";
            labelQuantityValues.Size = new Size(35, 13);
            labelQuantityValues.TabIndex = 5;
            labelQuantityValues.Text = string.Empty;
            // 
            // labelSpacer
            // 
            labelSpacer.AutoSize = true;
            labelSpacer.Location = new Point(3, 375);
            labelSpacer.Name = "labelSpacer";
            labelSpacer.Size = new Size(4, 30);
            labelSpacer.TabIndex = 14;
            labelSpacer.Text = string.Empty;
            // 
            // labelUpdateAtCaption
            // 
            labelUpdateAtCaption.Anchor = AnchorStyles.Left;
            labelUpdateAtCaption.AutoSize = true;
            labelUpdateAtCaption.Location = new Point(13, 603);
            labelUpdateAtCaption.Name = "labelUpdateAtCaption";
            labelUpdateAtCaption.Size = new Size(105, 13);
            labelUpdateAtCaption.TabIndex = 10;
            labelUpdateAtCaption.Text = Resources.RS_LetzteAktualisierung;
            // 
            // numericUpDownYearlyConsumption
            // 
            numericUpDownYearlyConsumption.BorderStyle = BorderStyle.None;
            numericUpDownYearlyConsumption.Dock = DockStyle.Fill;
            numericUpDownYearlyConsumption.Location = new Point(213, 13);
            numericUpDownYearlyConsumption.Maximum = new decimal(new int[] { 268435456, 1042612833, 542101086, 0 });
            numericUpDownYearlyConsumption.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownYearlyConsumption.Name = "numericUpDownYearlyConsumption";
            numericUpDownYearlyConsumption.Size = new Size(94, 16);
            numericUpDownYearlyConsumption.TabIndex = 14;
            numericUpDownYearlyConsumption.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownYearlyConsumption.Leave += new EventHandler(NumericUpDownYearlyConsumptionLeft);
            // 
            // labelUpdateAt
            // 
            labelUpdateAt.Anchor = AnchorStyles.Left;
            labelUpdateAt.AutoSize = true;
            groupBoxInfo.SetColumnSpan(labelUpdateAt, 2);
            labelUpdateAt.ForeColor = SystemColors.ControlDarkDark;
            labelUpdateAt.ImeMode = ImeMode.NoControl;
            labelUpdateAt.Location = new Point(213, 603);
            labelUpdateAt.Name = "labelUpdateAt";
            labelUpdateAt.Size = new Size(35, 13);
            labelUpdateAt.TabIndex = 12;
            labelUpdateAt.Text = string.Empty;
            // 
            // labelYearlyConsumption
            // 
            labelYearlyConsumption.Anchor = AnchorStyles.Left;
            labelYearlyConsumption.AutoSize = true;
            labelYearlyConsumption.Location = new Point(13, 18);
            labelYearlyConsumption.Name = "labelYearlyConsumption";
            labelYearlyConsumption.Size = new Size(93, 13);
            labelYearlyConsumption.TabIndex = 13;
            labelYearlyConsumption.Text = Resources.rs_Jahresstrombedarf;
            // 
            // labelYearlyConsumptionUnit
            // 
            labelYearlyConsumptionUnit.Anchor = AnchorStyles.Left;
            labelYearlyConsumptionUnit.AutoSize = true;
            labelYearlyConsumptionUnit.Location = new Point(313, 18);
            labelYearlyConsumptionUnit.Name = "labelYearlyConsumptionUnit";
            labelYearlyConsumptionUnit.Size = new Size(30, 13);
            labelYearlyConsumptionUnit.TabIndex = 15;
            labelYearlyConsumptionUnit.Text = MessGroesse.Energie.KiloWattStunde().Einheitszeichen;
            // 
            // checkBoxShow
            // 
            checkBoxShow.AutoSize = true;
            groupBoxInfo.SetColumnSpan(checkBoxShow, 2);
            checkBoxShow.Location = new Point(213, 43);
            checkBoxShow.Name = "checkBoxShow";
            checkBoxShow.Size = new Size(203, 17);
            checkBoxShow.TabIndex = 16;
            checkBoxShow.Text = "Verschieben";
            checkBoxShow.UseVisualStyleBackColor = true;
            checkBoxShow.CheckedChanged += new EventHandler(CheckBoxShowCheckedChanged);
            // 
            // GrTablContainer
            // 
            groupBoxInfo.SetColumnSpan(GrTablContainer, 3);
            GrTablContainer.Dock = DockStyle.Fill;
            GrTablContainer.Location = new Point(13, 73);
            GrTablContainer.Name = "GrTablContainer";
            GrTablContainer.Size = new Size(740, 299);
            GrTablContainer.TabIndex = 17;
            // 
            // BeForm
            // 
            BeForm.Dock = DockStyle.Fill;
            BeForm.Location = new Point(0, 0);
            BeForm.Name = "BeForm";
            BeForm.Size = new Size(766, 651);
            BeForm.TabIndex = 20;
            // 
            // toolStrip
            // 
            toolStrip.BackColor = Color.White;
            tableLayoutPanelMain.SetColumnSpan(toolStrip, 2);
            toolStrip.Dock = DockStyle.Fill;
            toolStrip.Items.AddRange(new ToolStripItem[] { TsBtNew, TssKopieren, EditierentoolStripButton, tsSeperatorForKopierenEdit, KopierentoolStripButton, tsSeparatorDelete, tsBtDelete, TssForNew, ImportProfile });
            toolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            toolStrip.Location = new Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Padding = new Padding(10);
            toolStrip.Size = new Size(1082, 46);
            toolStrip.TabIndex = 0;
            toolStrip.Text = "toolStrip";
            // 
            // TsBtNew
            // 
            TsBtNew.DropDownItems.AddRange(new ToolStripItem[] { tsMenuNewFromMeasuredValues, tsMenuNewFromDailyProfiles, tsMenuNewIndividualConsumer });
            TsBtNew.Image = Images.neu;
            TsBtNew.ImageTransparentColor = Color.Magenta;
            TsBtNew.Name = "TsBtNew";
            TsBtNew.Size = new Size(134, 20);
            TsBtNew.Text = Resources.RS_Neu;
            // 
            // tsMenuNewFromMeasuredValues
            // 
            tsMenuNewFromMeasuredValues.BackColor = Color.White;
            tsMenuNewFromMeasuredValues.Name = "tsMenuNewFromMeasuredValues";
            tsMenuNewFromMeasuredValues.Size = new Size(223, 22);
            tsMenuNewFromMeasuredValues.Text = Resources.RS_Lastprofil_ausMesswerten;
            tsMenuNewFromMeasuredValues.Click += new EventHandler(ImportEvent);
            // 
            // tsMenuNewFromDailyProfiles
            // 
            tsMenuNewFromDailyProfiles.BackColor = Color.White;
            tsMenuNewFromDailyProfiles.Name = "tsMenuNewFromDailyProfiles";
            tsMenuNewFromDailyProfiles.Size = new Size(223, 22);
            tsMenuNewFromDailyProfiles.Text = Resources.RS_Lastprofil_ausTagesverlaufen;
            tsMenuNewFromDailyProfiles.Click += new EventHandler(GenerateProfil);
            // 
            // tsMenuNewIndividualConsumer
            // 
            tsMenuNewIndividualConsumer.BackColor = Color.White;
            tsMenuNewIndividualConsumer.Name = "tsMenuNewIndividualConsumer";
            tsMenuNewIndividualConsumer.Size = new Size(223, 22);
            tsMenuNewIndividualConsumer.Text = Resources.RS_Einzelverbraucher;
            tsMenuNewIndividualConsumer.Click += new EventHandler(NewItem);
            // 
            // TssKopieren
            // 
            TssKopieren.Name = "TssKopieren";
            TssKopieren.Size = new Size(6, 23);
            // 
            // EditierentoolStripButton
            // 
            EditierentoolStripButton.Image = Images.bearbeiten;
            EditierentoolStripButton.ImageTransparentColor = Color.Magenta;
            EditierentoolStripButton.Name = "EditierentoolStripButton";
            EditierentoolStripButton.Size = new Size(83, 20);
            EditierentoolStripButton.Text = Resources.RS_Bearbeiten;
            EditierentoolStripButton.Click += new EventHandler(EditEvent);
            // 
            // tsSeperatorForKopierenEdit
            // 
            tsSeperatorForKopierenEdit.Name = "tsSeperatorForKopierenEdit";
            tsSeperatorForKopierenEdit.Size = new Size(6, 23);
            // 
            // KopierentoolStripButton
            // 
            KopierentoolStripButton.Image = Images.kopieren;
            KopierentoolStripButton.ImageTransparentColor = Color.Magenta;
            KopierentoolStripButton.Name = "KopierentoolStripButton";
            KopierentoolStripButton.Size = new Size(74, 20);
            KopierentoolStripButton.Text = Resources.RS_Kopieren;
            KopierentoolStripButton.Click += new EventHandler(Kopiert);
            // 
            // tsSeparatorDelete
            // 
            tsSeparatorDelete.Name = "tsSeparatorDelete";
            tsSeparatorDelete.Size = new Size(6, 23);
            // 
            // tsBtDelete
            // 
            tsBtDelete.Image = Images.loeschen;
            tsBtDelete.ImageTransparentColor = Color.Magenta;
            tsBtDelete.Name = "tsBtDelete";
            tsBtDelete.Size = new Size(71, 20);
            tsBtDelete.Text = Resources.RS_Loeschen;
            tsBtDelete.ToolTipText = Resources.RS_Loeschen;
            tsBtDelete.Click += new EventHandler(DeleteEvent);
            // 
            // TssForNew
            // 
            TssForNew.Name = "TssForNew";
            TssForNew.Size = new Size(6, 23);
            // 
            // ImportProfile
            // 
            ImportProfile.Image = Images.projekt_oeffnen;
            ImportProfile.ImageTransparentColor = Color.Magenta;
            ImportProfile.Name = "ImportProfile";
            ImportProfile.Size = new Size(115, 20);
            ImportProfile.Text = Resources.RS_ImportLastprofil;
            ImportProfile.Click += new EventHandler(ImportLastprofil);
            // 
            // panelButtons
            // 
            panelButtons.Controls.Add(buttonHelp);
            panelButtons.Controls.Add(btCancel);
            panelButtons.Controls.Add(btOk);
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Location = new Point(0, 706);
            panelButtons.Margin = new Padding(0);
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new Size(1082, 43);
            panelButtons.TabIndex = 1;
            // 
            // buttonHelp
            // 
            buttonHelp.Anchor = AnchorStyles.Right;
            buttonHelp.FlatStyle = FlatStyle.System;
            buttonHelp.Image = Images.help;
            buttonHelp.ImeMode = ImeMode.NoControl;
            buttonHelp.Location = new Point(870, 10);
            buttonHelp.Margin = new Padding(4);
            buttonHelp.Name = "buttonHelp";
            buttonHelp.Size = new Size(30, 25);
            buttonHelp.TabIndex = 0;
            buttonHelp.TextImageRelation = TextImageRelation.ImageAboveText;
            buttonHelp.UseVisualStyleBackColor = true;
            buttonHelp.Click += new EventHandler(ButtonHelp_Click);
            // 
            // btCancel
            // 
            btCancel.Anchor = AnchorStyles.Right;
            btCancel.DialogResult = DialogResult.Cancel;
            btCancel.FlatStyle = FlatStyle.System;
            btCancel.ImeMode = ImeMode.NoControl;
            btCancel.Location = new Point(996, 10);
            btCancel.Margin = new Padding(4);
            btCancel.Name = "btCancel";
            btCancel.Size = new Size(80, 25);
            btCancel.TabIndex = 2;
            btCancel.Text = Resources.RS_Abbrechen;
            btCancel.UseVisualStyleBackColor = true;
            // 
            // btOk
            // 
            btOk.Anchor = AnchorStyles.Right;
            btOk.DialogResult = DialogResult.OK;
            btOk.FlatStyle = FlatStyle.System;
            btOk.ImeMode = ImeMode.NoControl;
            btOk.Location = new Point(908, 10);
            btOk.Margin = new Padding(4);
            btOk.Name = "btOk";
            btOk.Size = new Size(80, 25);
            btOk.TabIndex = 1;
            btOk.Text = Resources.RS_OK;
            btOk.UseVisualStyleBackColor = true;
            // 
            // ofdImportDialog
            // 
            ofdImportDialog.FileName = string.Empty;
            // 
            // FormConsumptionSelection
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1082, 749);
            Controls.Add(panelButtons);
            Controls.Add(tableLayoutPanelMain);
            MinimumSize = new Size(1070, 600);
            Name = "FormConsumptionSelection";
            Text = Resources.RS_Lastprofile_Einzelverbraucher;
            HelpRequested += new HelpEventHandler(FormConsumptionSelection_HelpRequested);
            tableLayoutPanelMain.ResumeLayout(false);
            tableLayoutPanelMain.PerformLayout();
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            ((ISupportInitialize)ultraTree2).EndInit();
            contextMenuTree.ResumeLayout(false);
            panelDetails.ResumeLayout(false);
            panelGeneratedContainer.ResumeLayout(false);
            tableLayoutPanelGenerated.ResumeLayout(false);
            tableLayoutPanelGenerated.PerformLayout();
            ((ISupportInitialize)numericUpDownJahresverbrauchErzeugt).EndInit();
            containerBeforeImport.ResumeLayout(false);
            groupBoxInfo.ResumeLayout(false);
            groupBoxInfo.PerformLayout();
            ((ISupportInitialize)textBoxName).EndInit();
            ((ISupportInitialize)textBoxComment).EndInit();
            ((ISupportInitialize)numericUpDownYearlyConsumption).EndInit();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion Methods 
    }
}
