/*
 * Shows the cable-loss page of the workflow. On the left is a tree of inverters grouped by module
 * area. On the right, a PDF circuit diagram sits above stacked section controls (all-AC, AC, MPP
 * tracker, DC, string), with loss summary labels at the bottom. LoadPage builds a CableController
 * from the active project and creates the section controls; LoadCableValues then selects the first
 * inverter and MPP tracker and writes their values into the controls. The section controls call
 * back into the public SetUserInput, SetDcConnection and CopyMppTrackerValues methods, which write
 * into the controller's selected models and mostly end in UpdateCableLosses, which refreshes loss
 * texts, regenerates the diagram through TrySimulation and updates the status panel. The shared
 * isLoading flag makes these callbacks return early while the page itself is writing values into
 * controls.
 */
namespace BravoMex.PV.Desktop.WinForms
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using QuareTix.Common;
    using QuareTix.Common.Forms;
    using QuareTix.Common.Forms.Helper;
    using QuareTix.Common.Helper;
    using QuareTix.Common.Logger;
    using QuareTix.PV.Main;
    using QuareTix.PV.Main.Cable;
    using QuareTix.PV.Main.ErrorHandling;
    using QuareTix.PV.Main.WorkflowManager;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinTree;
    using PdfiumViewer;
    using BravoMex.Infrastructure.Common.Helper;
    using BravoMex.Infrastructure.Resources.Properties;
    using BravoMex.PV.GUI.Compositors.Plans.Controller;
    using BravoMex.PV.Main.ProgramManagement;
    using BravoMex.PV.Main.ProgramManagement.Interfaces;
    using BravoMex.PV.Models;
    using static BravoMex.PV.Models.CableCalculations;
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// Page hosting the cable inputs; all state lives in the controller and in the selected models
    /// it exposes, and is rebuilt on each LoadPage.
    /// </summary>
    public class ucCable : Page
    {
        #region Private fields
        /// <summary>
        /// True once the PDF viewer was created and added to its panel; stays false when creation
        /// threw, so LoadPage tries again on each activation.
        /// </summary>
        private bool hasInitiatedPdfControls;
        /// <summary>
        /// Snapshot filled by SaveOriginalValues and copied back onto the selected inverter by
        /// PasteOriginalValues; null until the first copy, and paste does nothing while it is null.
        /// </summary>
        private CablesPerInverterModel clonedCablesPerInverterModel;
        /// <summary>
        /// Section controls, created anew in DisplayValuesForCurrentProject on each LoadPage; each
        /// receives this page so it can call the public SetUserInput methods.
        /// </summary>
        private ucCableAcAll AcAll;
        private ucCableAc Ac;
        private ucCableMPPTracker Mpp;
        private ucCableDc Dc;
        private ucCableString String;

        /// <summary>
        /// Flag if a loading process is running. Is needed to avoid recalculation during loading process.
        /// </summary>
        private bool isLoading;

        /// <summary>
        /// Holds the project's cable, inverter and grid models and the current selection of
        /// inverter and MPP tracker; recreated on each LoadPage and read by nearly every method
        /// here.
        /// </summary>
        private CableController cableController;
        /// <summary>
        /// Label prefixes built once from resources with a trailing colon; UpdateCableLosses
        /// appends the formatted loss to them.
        /// </summary>
        private string textCableLossesAllInverter;
        private string textCableLossesSelectedInverter;
        /// <summary>
        /// Null when its creation failed; each use checks for null before touching it.
        /// </summary>
        private PdfViewer pdfViewer;

        /// <summary>
        /// Node that was selected before the current tree selection change, recorded by the
        /// BeforeSelect handler so AfterNodeSelect can put the selection back.
        /// </summary>
        private UltraTreeNode prevSelectedNode;

        private IContainer components;
        private ToolStripButton toolStripButtonNew;
        private ToolStripButton toolStripButtonCopy;
        private ToolStripButton toolStripButtonPaste;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonValidate;
        private TableLayoutPanel tableLayoutPanelMain;
        private PictureBox imBoxInfo;
        private Label labelOverviewCables;
        private Label labelCableLossesAll;
        private UltraNumericEditor numericEditorGesamtverlustAC;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem copyValuesToolStripMenuItem;
        private ToolStripMenuItem handleRoutsToolStripMenuItem;
        private ToolTip toolTip1;
        private RadioButton buttonCableLossesAll;
        private RadioButton buttonDetailedCableLosses;
        private Label labelDetailsRelateToStc;
        private Label label3d;
        private TableLayoutPanel tableLayoutPanelCables;
        private TableLayoutPanel AlsavexTableLayoutPanel;
        private Panel panelLossType;
        private Label labelGesamtverlustAkUnit;
        private TableLayoutPanel tableLayoutPanelLossInput;
        private AlsavexGroupBox gBoxCircuitDiagram;
        private SplitContainer splitContainer1;
        private UltraTree ultraTreeGridInverters;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonCopyValues;
        private ToolStripButton toolStripButtonPasteValues;
        private Label labelZoom;
        private Panel panelCables;
        private TableLayoutPanel tableLayoutPanelLosses;
        private Label labelCableLossesAc;
        private SplitContainer splitContainer2;
        private AlsavexGroupBox gBoxCableInput;
        private SplitContainer splitContainer3;
        private Panel panelPdfViewer;
        #endregion

        /// <summary>
        /// Builds the designer controls and localized texts; creating the PDF viewer is attempted
        /// here and, if it throws, again in LoadPage.
        /// </summary>
        public ucCable(string caption)
            : base(caption)
        {
            InitializeComponent();
            InitializeGui();

            try
            {
                InitializePDFControls();
                hasInitiatedPdfControls = true;
            }
            catch (Exception)
            {
                hasInitiatedPdfControls = false;
            }

            // Subscribes the private Dispose(object, EventArgs) overload, which is separate from
            // Dispose(bool), so the loaded PDF document and the viewer are released when the
            // control is disposed.
            this.Disposed += this.Dispose;
        }

        /// <summary>
        /// Cable sections whose losses can be updated.
        /// </summary>
        public enum CableSection
        {
            /// <summary>
            /// Tells UpdateCableLosses which detail labels to recompute: All refreshes AC, DC and
            /// string, while ACLeitungAll refreshes only the summary labels set at the start of
            /// that method.
            /// </summary>
            All = 0,
            ACLeitungAll = 1,
            ACLeitung = 2,
            MPP = 3,
            DCLeitung = 4,
            Strang = 5,
        }

        /// <summary>
        /// Sets the ORIGINAL state of all controls.
        /// </summary>
        private void InitializeGui()
        {
            handleRoutsToolStripMenuItem.Text = Resources.RS_WerteEinfügen;
            copyValuesToolStripMenuItem.Text = Resources.RS_WerteKopieren;
            label3d.Text = Resources.Rs_Gesamtverlust3d;
            textCableLossesSelectedInverter = Resources.RS_VerlusteDerAusgewähltenWechselrichter + ":";
            textCableLossesAllInverter = Resources.RS_VerlusteAllerWechselrichter + ":";
            labelDetailsRelateToStc.Text = Resources.RS_AlleDetailliertenVerlusteBeziehenSichAufSTC;
            labelOverviewCables.Text = Resources.RS_UeberblickUeberAlleKabel;
            buttonDetailedCableLosses.Text = Resources.RS_Detailliert;
            buttonCableLossesAll.Text = Resources.RS_Gesamtverlust;
            toolStripButtonNew.ToolTipText = Resources.RS_Neu;
            toolStripButtonCopy.ToolTipText = Resources.RS_Kopieren;
            toolStripButtonPaste.ToolTipText = Resources.RS_Loeschen;
            toolStripButtonValidate.ToolTipText = Resources.RS_WertePruefen;
            labelZoom.Text = Resources.RS_Zoom + " (" + Resources.RS_StrgMausrad + ")";
            // Measures the final zoom text in the page font on a 1x1 bitmap and moves the label so
            // its right edge lines up with the parent's Right value; e.g. a parent Right of 1115
            // and a text width of 146 put the label at x 969.
            using (var g = Graphics.FromImage(new Bitmap(1, 1)))
            {
                SizeF sizeF = g.MeasureString(labelZoom.Text, GuiConfig.Instance.AlsavexFont);
                labelZoom.Location = new Point(labelZoom.Parent.Right - (int)sizeF.Width, labelZoom.Location.Y);
            }

            gBoxCableInput.Text = Resources.RS_EingabeDerKabelverluste;
        }

        /// <summary>
        /// Applies theme colours from GuiConfig and the info icon; runs on each LoadPage.
        /// </summary>
        private void SetGuiConfigColors()
        {
            ImageHelper.SetPictureBoxImage(imBoxInfo, Images.meldungen_info);
            splitContainer1.BackColor = GuiConfig.Instance.BottomPanelsBordersToolBars;
            splitContainer1.Panel1.BackColor = GuiConfig.Instance.BackGround;
            splitContainer1.Panel2.BackColor = GuiConfig.Instance.BackGround;
            toolStrip1.BackColor = GuiConfig.Instance.BottomPanelsBordersToolBars;
            labelCableLossesAll.ForeColor = GuiConfig.Instance.HeadersAndDiagram;
            labelCableLossesAc.ForeColor = GuiConfig.Instance.HeadersAndDiagram;
            // Uses the input group box's current height as the minimum size of the upper split
            // panel, so dragging the splitter cannot hide the loss-type inputs.
            splitContainer2.Panel1MinSize = gBoxCableInput.Height;
        }

        /// <summary>
        /// Creates the PDF viewer and adds it to the PDF panel.
        /// </summary>
        private void InitializePDFControls()
        {
            // The toolbar is hidden; size, anchoring and zoom are set each time a document is
            // loaded in TrySimulation.
            this.pdfViewer = new PdfViewer { ShowToolbar = false };
            panelPdfViewer.Controls.Add(this.pdfViewer);
        }

        /// <summary>
        /// Initializes the cable controller and the cable controls for the current project.
        /// </summary>
        private void DisplayValuesForCurrentProject()
        {
            ProjectModel activeProject = ProjectController.ProjectModel;

            SystemTypeInfo systemTypeInfo = activeProject.SystemTypeInfo;

            // The controller is built from the active project's models, so each activation starts
            // from the project that is current at that moment.
            this.cableController = new CableController(
                activeProject.AllCablesModel,
                activeProject.AllInverterModel,
                activeProject.AcGridModel,
                activeProject.PvGeneratorModel.Data.ModuleAreaList);

            this.String = new ucCableString(this, this.cableController);
            this.Dc = new ucCableDc(this, this.cableController);
            this.Mpp = new ucCableMPPTracker(this);
            // The AC control reads the inverter name through the controller's selected inverter
            // right after construction, before LoadCableValues picks the first inverter
            // explicitly.
            this.Ac = new ucCableAc(
                this,
                systemTypeInfo.HasOffGrid,
                this.cableController.SelectedInverter.Data.Inverter.Data.DbInverter.Name,
                this.cableController);

            this.AcAll = new ucCableAcAll(this, this.cableController.AllCablesModel, this.cableController);

            // Adds auto sized controls below the tree view.
            this.tableLayoutPanelCables.RowStyles.Clear();
            // Clearing controls, styles and the row count first means repeated LoadPage calls do
            // not pile up old section controls.
            this.tableLayoutPanelCables.Controls.Clear();
            this.tableLayoutPanelCables.RowCount = 0;

            // Rows are appended top to bottom in the order all-AC, AC, MPP, DC, string, each sized
            // to its content.
            this.AddControlToTableLayoutPanel(
                this.AcAll,
                new RowStyle(SizeType.AutoSize));
            this.AddControlToTableLayoutPanel(
                this.Ac,
                new RowStyle(SizeType.AutoSize));
            this.AddControlToTableLayoutPanel(
                this.Mpp,
                new RowStyle(SizeType.AutoSize));
            this.AddControlToTableLayoutPanel(
                this.Dc,
                new RowStyle(SizeType.AutoSize));
            this.AddControlToTableLayoutPanel(
                this.String,
                new RowStyle(SizeType.AutoSize));

            // Each IdealerQuerschnitt wraps a controller method for the selected inverter, so the
            // ideal cross-section is worked out from whatever is selected when it is asked for.
            this.Ac.CableProperties.IdealCrossSection =
                new IdealerQuerschnitt(
                    this.cableController.GetCableCrossSection_Ac_SelectedInverter);

            this.Dc.CableProperties.IdealCrossSection =
                new IdealerQuerschnitt(
                    this.cableController.GetCableCrossSection_Dc_SelectedInverter);

            this.String.CableProperties.IdealCrossSection =
                new IdealerQuerschnitt(
                    this.cableController.GetCableCrossSection_String_SelectedInverter);

            // Paste stays disabled until SaveOriginalValues has stored a snapshot.
            this.AdjustControlValidation(false);
        }

        /// <summary>
        /// Appends the control as a new last row: the current RowCount is the new row's index, then
        /// RowCount is raised; e.g. with 2 rows the control goes to row 2 and RowCount becomes 3.
        /// </summary>
        private void AddControlToTableLayoutPanel(Control control, RowStyle rowStyle)
        {
            control.Dock = DockStyle.Fill;
            int row = this.tableLayoutPanelCables.RowCount;
            this.tableLayoutPanelCables.RowStyles.Add(rowStyle);
            this.tableLayoutPanelCables.Controls.Add(control, 0, row);
            this.tableLayoutPanelCables.RowCount++;
        }

        /// <summary>
        /// Called when the segment assigned to the page is set as the active segment in the workflow.
        /// </summary>
        public override void LoadPage()
        {
            // Order matters: colours first, then the new controller and section controls, then the
            // values, because LoadCableValues works on the controls that
            // DisplayValuesForCurrentProject creates.
            base.LoadPage();

            // Retries creating the viewer if the constructor failed; a second failure is swallowed
            // and the page runs without a diagram.
            if (!this.hasInitiatedPdfControls)
            {
                try
                {
                    this.InitializePDFControls();
                    this.hasInitiatedPdfControls = true;
                }
                catch (Exception)
                {
                }
            }

            this.SetGuiConfigColors();

            this.DisplayValuesForCurrentProject();

            this.LoadCableValues();
        }

        /// <summary>
        /// Called by the all-AC section after user edits; only the two summary labels change,
        /// followed by the diagram and the status panel.
        /// </summary>
        public void SetUserInputACLeitungAll()
        {
            if (this.isLoading)
            {
                return;
            }

            this.UpdateCableLosses(CableSection.ACLeitungAll);
        }

        /// <summary>
        /// Called from the MPP section: switches the selected tracker to the combo box index,
        /// reloads its DC and string values, then recomputes the DC and string losses.
        /// </summary>
        public void SetUserInputMPP()
        {
            if (this.isLoading)
            {
                return;
            }

            this.UpdateSelectedInverterConfiguration();

            UpdateCableLosses(CableSection.MPP);
        }

        /// <summary>
        /// Writes the DC section's length, cross-section and material, plus its security devices,
        /// into the selected MPP tracker's cable model, then refreshes the DC losses.
        /// </summary>
        public void SetUserInputDCLeitung()
        {
            if (this.isLoading)
            {
                return;
            }

            CablesPerMppTrackerModel cablesModel = this.cableController.SelectedCablesPerMppTrackerModel;
            // The length is written through ValueGui, the GUI-unit view, while the cross-section
            // is set on Value as the millimetre figure the unit controller looks up from the list
            // index.
            cablesModel.Data.CableLength_Dc.ValueGui = this.Dc.CableProperties.uNECableLength.Value.ToDouble();
            cablesModel.Data.CrossSection_Dc.Value = this.cableController.CableUnitController.GetMillimeterValueFromList(this.Dc.CableProperties.CableCrossSectionIndex);
            cablesModel.Material_Dc = this.Dc.CableProperties.CableMaterial;

            var securityDevices = this.Dc.Presenter_DcCable.GetSecurityDevices();
            foreach (SecurityDevice device in securityDevices)
            {
                // DC devices are counted per inverter use, taken from the selected inverter model.
                device.AmountDevices = this.cableController.GetInverterFrequencyOfUse(this.cableController.SelectedCablesPerInverterModel);
            }
            // The device list is assigned to the model only after every device has its amount set.
            cablesModel.SecurityDevices_Dc = securityDevices;

            this.UpdateCableLosses(CableSection.DCLeitung);
        }

        /// <summary>
        /// Guarded on Mpp rather than isLoading, so it can run during loading once the MPP control
        /// exists; after the type is stored, UpdateCableLosses re-runs AdjustGuiToDcConnectionType
        /// with it unless a load is in progress.
        /// </summary>
        public void SetDcConnection()
        {
            if (Mpp == null)
                return;

            AdjustGuiToDcConnectionType();

            cableController.SelectedCablesPerMppTrackerModel.DcConnectionType = Mpp.SelectedDcConnectionType;

            this.UpdateCableLosses(CableSection.DCLeitung);
        }

        /// <summary>
        /// Copies the selected MPP tracker's DC and string cable settings to every other tracker of
        /// the selected inverter, then regenerates the diagram and the status panel; the loss
        /// labels are not recomputed here.
        /// </summary>
        public void CopyMppTrackerValues()
        {
            CablesPerMppTrackerModel currentMppTracker = cableController.SelectedCablesPerMppTrackerModel;

            // Compared by reference, so only the selected tracker object is left out; with a
            // single tracker the list is empty and the method returns without changes.
            var mppTrackersToChange = cableController.SelectedCablesPerInverterModel.Data.ListOfCablesPerMppTrackers.Where(x => x != currentMppTracker).ToList();
            if (!mppTrackersToChange.Any())
            {
                return;
            }

            // DC input count of the selected inverter, the same for every tracker in the loop.
            int amountInputs = cableController.SelectedInverter.Data.Inverter.Data.DbInverter.DC_InputCount.ToInt();

            foreach (CablesPerMppTrackerModel mppTracker in mppTrackersToChange)
            {
                MPPTrackerConfiguration correspondingMpp = cableController.GetCorrespondingMppTracker(mppTracker);
                int amountStrings = cableController.GetAmountStrings(correspondingMpp);

                // The connection type is copied only when the target's string count allows it;
                // e.g. if the source type is not offered for the target's strings and inputs, the
                // target keeps its own type while lengths and materials are still copied.
                var dictionary = GetDcConnectionTypes(amountStrings, amountInputs);

                if (dictionary.Keys.Contains(currentMppTracker.DcConnectionType))
                {
                    mppTracker.DcConnectionType = currentMppTracker.DcConnectionType;
                }

                //  DC
                mppTracker.Data.CableLength_Dc.Value = currentMppTracker.Data.CableLength_Dc.Value;
                // Lengths and cross-sections are copied on the raw Value, not ValueGui, so no unit
                // conversion takes place.
                mppTracker.Data.CrossSection_Dc.Value = currentMppTracker.Data.CrossSection_Dc.Value;
                mppTracker.Data.Material_Dc_Id = currentMppTracker.Data.Material_Dc_Id;

                // The target route list is cleared and refilled with the source's entries, so each
                // tracker keeps its own list object.
                CopyRoutelist(mppTracker.Data.SecurityDevices_Dc, currentMppTracker.Data.SecurityDevices_Dc);


                // Strings

                mppTracker.Data.CableLength_String.Value = currentMppTracker.Data.CableLength_String.Value;
                mppTracker.Data.CrossSection_String.Value = currentMppTracker.Data.CrossSection_String.Value;
                mppTracker.Data.Material_String_Id = currentMppTracker.Data.Material_String_Id;

                CopyRoutelist(mppTracker.Data.SecurityDevices_String, currentMppTracker.Data.SecurityDevices_String);
            }

            // TrySimulation returns at once while isLoading is set.
            this.TrySimulation();

            UpdateStatusPanel();
        }

        /// <summary>
        /// Replaces the contents of left with the (type, model, quantity) tuples of right; right is
        /// enumerated, so it must not be null.
        /// </summary>
        private static void CopyRoutelist(List<(string, string, int)> left, List<(string, string, int)> right)
        {
            if (left == null)
                left = new List<(string, string, int)>();
            else
                left.Clear();

            foreach ((string Type, string Model, int Quantity) mod in right)
            {
                left.Add((mod.Type, mod.Model, mod.Quantity));
            }
        }

        /// <summary>
        /// Sets the DC and string group titles and from/to labels for the selected tracker's
        /// connection type. With no connection the DC section is hidden and the string label shows
        /// only the string line text and string count. GCB selects the main-line title and the
        /// inverter-to-GAK labels; any other type gives the collecting-line title and the
        /// inverter-to-T-plug labels.
        /// </summary>
        public void AdjustGuiToDcConnectionType()
        {
            CablesPerMppTrackerModel cableTentativeModel = this.cableController.SelectedCablesPerMppTrackerModel;

            if (this.cableController.SelectedCablesPerMppTrackerModel.DcConnection_None)
            {
                this.Dc.Visible = false;
                this.String.CableProperties.SetLabelCableFromTo(Resources.RS_Strangleitung + " / " + Get_N_Strings());
            }
            else
            {
                this.Dc.Visible = true;
                // Fertigung des groupBox-Titels (Hauptleitung / Sammelleitung  /  MPP-Tracker #)
                bool hasGak = cableTentativeModel.DcConnection_GCB;
                this.Dc.groupBoxInhalt.Text =
                    (hasGak ? Resources.RS_DCHauptleitung : Resources.RS_Sammelleitung) +
                    " / " + GetMppTrackerString();

                // Both from/to texts carry the round-trip suffix, because the DC cable length is
                // given there and back.
                string textWrGak = Resources.RS_VonWRzuGAK + " (" + Resources.RS_Hin_und_Rück + ")";
                string textWrTStecker = Resources.RS_VonWRzuTStecker + " (" + Resources.RS_Hin_und_Rück + ")";
                //// Fertigung der Ausgabe "Von/Bis" zwischen WR und GAK bzw. WR und T-Stecker
                string labelDc = hasGak ? textWrGak : textWrTStecker;
                this.Dc.CableProperties.SetLabelCableFromTo(labelDc);
                string labelString = (hasGak ? Resources.RS_VonGAKzuStrang : Resources.RS_Strangleitung) + " / " + Get_N_Strings();
                this.String.CableProperties.SetLabelCableFromTo(labelString);
            }

            // The string group title is set in every case, including when the DC section is
            // hidden.
            this.String.groupBoxInhalt.Text = Resources.RS_Strangleitungen + " / " + GetMppTrackerString();
        }

        /// <summary>
        /// Gets the possible dc connection types for a number of strings and inputs.
        /// </summary>
        /// <param name="amountStrings">Amount of strings.</param>
        /// <param name="amountInputs">Amount of inputs.</param>
        /// <returns>Dictionary where the keys are the dc connection types an the strings are the text in the ui.</returns>
        private Dictionary<DcConnectionType, string> GetDcConnectionTypes(int amountStrings, int amountInputs)
        {
            // Keeps the controller's order of allowed types and maps each one to its display text;
            // the T-plug variants are prefixed with the count 1. A type other than the five listed
            // throws, and a repeated type would make Add throw.
            var possibleDcConnectionTypes = this.cableController.GetPossibleDcConnectionTypes(amountStrings, amountInputs);
            var possibleDcConnectionTypesToString = new Dictionary<DcConnectionType, string>();
            foreach (var possibleDcConnectionType in possibleDcConnectionTypes)
            {
                string text = string.Empty;
                switch (possibleDcConnectionType)
                {
                    case DcConnectionType.None:
                        text = Resources.RS_Keine;
                        break;
                    case DcConnectionType.GCB:
                        text = Resources.RS_GAK;
                        break;
                    case DcConnectionType.TPlug:
                        text = string.Format("{0} {1}", 1, Resources.RS_PaarTStecker);
                        break;
                    case DcConnectionType.GCB_spd:
                        text = string.Format("{0} {1}", Resources.RS_GAK, Resources.RS_Ueberspannungsschutz);
                        break;
                    case DcConnectionType.TPlug_spd:
                        text = string.Format("{0} {1} {2}", 1, Resources.RS_PaarTStecker, Resources.RS_Ueberspannungsschutz);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(possibleDcConnectionType), possibleDcConnectionType, null);
                }

                possibleDcConnectionTypesToString.Add(possibleDcConnectionType, text);
            }

            return possibleDcConnectionTypesToString;
        }

        /// <summary>
        /// Builds "&lt;count&gt; * &lt;round-trip text&gt;" from the selected tracker's string
        /// count; e.g. 4 strings give "4 * " followed by the round-trip text.
        /// </summary>
        private string Get_N_Strings()
        {
            return string.Format("{0} * {1}", this.cableController.SelectedMPPTrackerConfiguration.Data.Strings.GetStringCount(false, true), Resources.RS_Hin_und_Rück);
        }

        /// <summary>
        /// Gives "[&lt;MPP tracker text&gt; &lt;reference text&gt;]" for the selected tracker, used
        /// as a suffix in group titles.
        /// </summary>
        private string GetMppTrackerString()
        {
            return "[" + Resources.RS_MPPTracker + " " + this.cableController.SelectedMPPTrackerConfiguration.BezugsText + "]";
        }

        /// <summary>
        /// Selects the first inverter and MPP tracker and displays their values.
        /// </summary>
        private void LoadCableValues()
        {
            // Releases any diagram on display first; the First() calls throw if the project has no
            // cable entries or the first inverter has no MPP trackers.
            this.DestroyPDFProcessFile();

            // Set while ranges, tree and values are written, so tree selection events and editor
            // callbacks are ignored; UpdateGUI clears it itself before its final loss update.
            this.isLoading = true;

            this.cableController.SelectedCablesPerInverterModel = this.cableController.AllCablesModel.Data.ListOfCablesPerInverter.First();
            this.cableController.SelectedCablesPerMppTrackerModel = this.cableController.SelectedCablesPerInverterModel.Data.ListOfCablesPerMppTrackers.First();

            this.SetValueRanges();
            this.FillTheInverterTree();
            this.UpdateGUI();

            this.isLoading = false;

            // The radio buttons are set after loading, so when their check state changes the
            // shared CheckedChanged handler stores the mode and refreshes the page.
            this.buttonCableLossesAll.Checked = this.cableController.AcGrid.Data.IsGesamtverlust;
            this.buttonDetailedCableLosses.Checked = !this.cableController.AcGrid.Data.IsGesamtverlust;
            // Called directly as well, covering the case where neither radio button changes state.
            this.DisplayActiveLossType();
            this.AdjustTreeScrollWidth();

            // Sends the errors gathered while the page was loaded.
            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// Sets the minimum scroll width of the tree panel to the widest tree node.
        /// </summary>
        private void AdjustTreeScrollWidth()
        {
            // The tree's own horizontal scrolling is turned off and the surrounding panel scrolls
            // instead, with a minimum width taken from the widest node.
            this.ultraTreeGridInverters.Scrollable = (Scrollbar)6;
            this.ultraTreeGridInverters.AutoScrollHorizontal = DefaultableBoolean.False;
            this.splitContainer1.Panel1.AutoScroll = true;

            // When a child node sets a new maximum, its parent's image width is added; e.g. a 180
            // px child under a node with a 16 px image sets maxWidth to 196.
            int maxWidth = 0;
            foreach (UltraTreeNode node in this.ultraTreeGridInverters.Nodes)
            {
                if (maxWidth < node.Bounds.Width)
                {
                    maxWidth = node.Bounds.Width;
                }

                foreach (UltraTreeNode childNode in node.Nodes)
                {
                    if (maxWidth < childNode.Bounds.Width)
                    {
                        maxWidth = childNode.Bounds.Width + node.ImageSizeResolved.Width;
                    }
                }
            }

            // In 3D projects with complete cables the 3D label can be wider than any node; its
            // width plus left and right margins then becomes the minimum, e.g. 220 + 3 + 3 = 226.
            int minWidth = ProjectController.ProjectModel.ProjectIs3DAndHasCompleteCables && this.label3d.Width > maxWidth
                ? this.label3d.Width + this.label3d.Margin.Left + this.label3d.Margin.Right
                : maxWidth;

            this.splitContainer1.Panel1.AutoScrollMinSize = new Size(minWidth, 0);
        }

        /// <summary>
        /// Sets the allowed value ranges of the numeric editors.
        /// </summary>
        private void SetValueRanges()
        {
            // Copies the GUI bounds of the selected inverter's AC length, the selected tracker's
            // DC and string lengths and the overall loss into their editors, so ranges follow the
            // selection made just before.
            ValueForGui<double> cableLengthAc = this.cableController.SelectedCablesPerInverterModel.Data.CableLengthAc;
            ValueForGui<double> cableLengthDc = this.cableController.SelectedCablesPerMppTrackerModel.Data.CableLength_Dc;
            ValueForGui<double> cableLengthString = this.cableController.SelectedCablesPerMppTrackerModel.Data.CableLength_String;

            this.SetValueRange(this.Ac.CableProperties.uNECableLength, cableLengthAc);
            this.SetValueRange(this.Dc.CableProperties.uNECableLength, cableLengthDc);
            this.SetValueRange(this.String.CableProperties.uNECableLength, cableLengthString);

            ValueForGui<double> overallLoss = this.cableController.AcGrid.Data.Gesamtverlust;
            this.SetValueRange(this.numericEditorGesamtverlustAC, overallLoss);
            this.labelGesamtverlustAkUnit.Text = overallLoss.UnitText;

            // Copying values needs at least two inverters; with one, the copy button and the first
            // context menu item are disabled.
            this.AdjustButton(this.cableController.AllCablesModel.Data.ListOfCablesPerInverter.Count > 1);
        }

        /// <summary>
        /// Uses GUI-unit bounds to match the editors, which show ValueGui.
        /// </summary>
        private void SetValueRange(UltraNumericEditor editor, ValueForGui<double> value)
        {
            editor.MinValue = value.MinGui;
            editor.MaxValue = value.MaxGui;
        }

        /// <summary>
        /// Handler for the Disposed event, separate from the Dispose(bool) override.
        /// </summary>
        private void Dispose(object sender, EventArgs e)
        {
            DestroyPDFProcessFile();
            pdfViewer?.Dispose();
        }

        /// <summary>
        /// Creates the circuit diagram of the selected inverter and displays it as PDF.
        /// </summary>
        private void TrySimulation()
        {
            // Skipped while loading, so bulk updates produce the diagram only once afterwards.
            if (isLoading)
                return;

            // The previous document is disposed before the file at the fixed path is produced
            // again.
            DestroyPDFProcessFile();

            CircuitDiagramController schaltplanController = new CircuitDiagramController();
            // The same path is used on every run.
            string pdfFilePath = ((IPathProperties)ProgramManagement.Paths).CircuitDiagramCablePdfFilePath;

            try
            {
                schaltplanController.CreateCircuitDiagramForCable(this.cableController.SelectedInverter, ProjectController.ProjectModel);

                // A false result from the conversion becomes an exception so it shares the
                // log-and-message handling below.
                if (!schaltplanController.ConvertCircuitDiagramToPdf(pdfFilePath, false))
                    throw new Exception("PDF cannot be written.");
            }
            catch (Exception e)
            {
                AlsavexLoggingConfiguration
                    .GetLogger<ucCable>().Error("There was an error while trying to simulate.", e);
                AlsavexMessageBox.Show(Resources.RS_DerSchaltplanKonnteNichtErstelltWerden,
                                    Resources.RS_Fehler, MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
            }

            // The display step runs whatever the outcome of the generation step and needs only an
            // existing file and a created viewer.
            try
            {
                if (File.Exists(pdfFilePath) && this.pdfViewer != null)
                {
                    this.pdfViewer.Document = PdfDocument.Load(pdfFilePath);
                    // The viewer is sized to the panel and anchored on all sides so it follows
                    // later resizes; the renderer fits the page width.
                    this.pdfViewer.Size = new Size(panelPdfViewer.Size.Width, panelPdfViewer.Size.Height);
                    this.pdfViewer.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);

                    this.pdfViewer.Renderer.ZoomMode = PdfViewerZoomMode.FitWidth;
                    this.pdfViewer.Renderer.Visible = true;
                }
            }
            catch (Exception e)
            {
                AlsavexLoggingConfiguration
                   .GetLogger<ucCable>().Error("There was an error while trying to display the data.", e);
                AlsavexMessageBox.Show(Resources.RS_DerSchaltplanKonnteNichtErstelltWerden,
                                    Resources.RS_Fehler, MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                return;
            }
        }

        /// <summary>
        /// Disposes the loaded document, hides the renderer and frees its bitmaps; does nothing
        /// when the viewer was never created.
        /// </summary>
        private void DestroyPDFProcessFile()
        {
            if (this.pdfViewer == null)
            {
                return;
            }

            this.pdfViewer.Document?.Dispose();
            this.pdfViewer.Renderer.Visible = false;
            this.pdfViewer.Renderer.DisposeBitmaps();
        }

        /// <summary>
        /// Pushes one tracker's allowed connection types, selected type, string count and DC and
        /// string cable values into the MPP, DC and string controls, then lets the DC and string
        /// controls update themselves.
        /// </summary>
        private void UpdateUcCablesPerMppTracker(
            CablesPerMppTrackerModel cablesPerMppTracker,
            int amountStrings,
            int amountInputs)
        {
            DcConnectionType selectedDcConnectionType = cablesPerMppTracker.DcConnectionType;
            var dcConnectionTypes = this.GetDcConnectionTypes(amountStrings, amountInputs);
            this.Mpp.DcConnectionTypes = dcConnectionTypes;
            this.Mpp.SelectedDcConnectionType = selectedDcConnectionType;
            this.Mpp.AmountStrings = amountStrings;

            // DC Cable
            double ln = cablesPerMppTracker.Data.CableLength_Dc.ValueGui;
            string a = this.cableController.CableUnitController.GetGuiCrossSection(
                cablesPerMppTracker.Data.CrossSection_Dc.Value);
            CableMaterial material = cablesPerMppTracker.Material_Dc;

            this.PopulateCableControl(this.Dc.CableProperties, ln, material, a);

            // String cable
            double l2 = cablesPerMppTracker.Data.CableLength_String.ValueGui * amountStrings;
            string a2 = this.cableController.CableUnitController.GetGuiCrossSection(
                cablesPerMppTracker.Data.CrossSection_String.Value);
            CableMaterial materialString = cablesPerMppTracker.Material_String;

            this.PopulateCableControl(this.String.CableProperties, l2, materialString, a2);

            // When reached from UpdateSelectedInverterConfiguration, isLoading is already true, so
            // this call returns at once there.
            this.UpdateCableLosses(CableSection.MPP);
            Dc.UpdateCable();
            String.UpdateCable();
        }

        /// <summary>
        /// The cross-section is set in the GUI string form produced by the unit controller.
        /// </summary>
        private void PopulateCableControl(
            ucCableProperties cableControl,
            double cableLength,
            CableMaterial material,
            string crossSection)
        {
            cableControl.CableCrossSection = crossSection;
            cableControl.uNECableLength.Value = cableLength;
            cableControl.CableMaterial = material;
        }

        /// <summary>
        /// Resets the overall loss to 0 when its GUI value lies outside the GUI range or the raw
        /// value is NaN; e.g. with a range of 0 to 100, a value of 120 becomes 0.
        /// </summary>
        private void RemoveMaximumValueCableLosses()
        {
            if (this.cableController.AcGrid.Data.Gesamtverlust.ValueGui >
                this.cableController.AcGrid.Data.Gesamtverlust.MaxGui
                || this.cableController.AcGrid.Data.Gesamtverlust.ValueGui <
                this.cableController.AcGrid.Data.Gesamtverlust.MinGui
                || double.IsNaN(this.cableController.AcGrid.Data.Gesamtverlust.Value))
            {
                this.cableController.AcGrid.Data.Gesamtverlust.Value = 0;
            }
        }

        /// <summary>
        /// Switches between overall-loss mode (numeric editor and unit label only) and detailed
        /// mode (section property panels, summary labels and STC note), and updates the 3D loss
        /// label.
        /// </summary>
        private void DisplayActiveLossType()
        {
            // With the flag set, UpdateCableLosses returns early when the editor's ValueChanged
            // fires from the assignment below, although the handler still writes the model value.
            this.isLoading = true;

            bool isOverallLoss = this.cableController.AcGrid.Data.IsGesamtverlust;
            this.RemoveMaximumValueCableLosses();

            this.numericEditorGesamtverlustAC.Value = this.cableController.AcGrid.Data.Gesamtverlust.ValueGui;

            this.label3d.Visible = ProjectController.ProjectModel.ProjectIs3DAndHasCompleteCables;
            if (ProjectController.ProjectModel.ProjectIs3DAndHasCompleteCables)
            {
                Visual3DModel v = ProjectController.ProjectModel.Visual3DModel;
                string lossesTitle = v.Data.HasMountedSystems
                    ? Resources.Rs_DcGesamtverlustDachparallel
                    : Resources.Rs_Gesamtverlust3d;
                // The relative 3D loss is stored as a fraction; e.g. 0.01234 becomes 1.23 in the
                // label.
                double lossesValue = (v.Data.CableLossesRelative * 100).Round(2);
                this.label3d.Text = string.Format("{0} {1} [%]", lossesTitle, lossesValue);
            }

            this.numericEditorGesamtverlustAC.Visible = isOverallLoss;
            this.labelGesamtverlustAkUnit.Visible = isOverallLoss;

            this.labelCableLossesAc.Visible = !isOverallLoss;
            this.labelCableLossesAll.Visible = !isOverallLoss;

            this.labelDetailsRelateToStc.Visible = !isOverallLoss;

            this.Ac.CableProperties.Visible = !isOverallLoss;
            this.Dc.CableProperties.Visible = !isOverallLoss;
            this.String.CableProperties.Visible = !isOverallLoss;

            // Rows 1 and 2 of the bottom panel (STC note row and the row below it) shrink to 0 in
            // overall mode and go back to 20 and 10 px otherwise.
            this.AlsavexTableLayoutPanel.RowStyles[1].Height = isOverallLoss ? 0 : 20;
            this.AlsavexTableLayoutPanel.RowStyles[2].Height = isOverallLoss ? 0 : 10;

            this.isLoading = false;
        }

        /// <summary>
        /// Updates the cable losses with the current data from the model.
        /// </summary>
        public void UpdateCableLosses(CableSection cableSection)
        {
            // Ignored during loading; code that sets isLoading relies on a later explicit call, as
            // UpdateGUI does with CableSection.All.
            if (this.isLoading)
            {
                return;
            }

            // Fills in the labels with the two chosen options -> SelectedInverter and AllInverter
            this.labelCableLossesAc.Text =
                this.textCableLossesSelectedInverter +
                " " +
                this.FormatLossInPercent(
                    this.cableController.GetRelativeCableLosses_Inverter(
                        this.cableController.SelectedCablesPerInverterModel),
                    this.cableController.GetCableLosses_Inverter(
                        this.cableController.SelectedCablesPerInverterModel));

            // Both summary texts read "prefix percent % (watt W)" through FormatLossInPercent.
            this.labelCableLossesAll.Text =
                this.textCableLossesAllInverter +
                " " +
                this.FormatLossInPercent(
                    this.cableController.GetRelativeCableLosses_AllInverter(),
                    this.cableController.GetCableLosses_AllInverter());

            // All-AC needs only the summary labels set above; the DC and MPP cases also reset the
            // DC and string titles through AdjustGuiToDcConnectionType.
            switch (cableSection)
            {
                case CableSection.All:
                    this.UpdateAcCableLosses();
                    this.UpdateDcCableLosses();
                    this.UpdateStringCableLosses();
                    this.AdjustGuiToDcConnectionType();
                    break;

                case CableSection.ACLeitung:
                    this.UpdateAcCableLosses();
                    break;

                case CableSection.MPP:
                    this.UpdateDcCableLosses();
                    this.UpdateStringCableLosses();
                    this.AdjustGuiToDcConnectionType();
                    break;

                case CableSection.DCLeitung:
                    this.UpdateDcCableLosses();
                    this.AdjustGuiToDcConnectionType();
                    break;

                case CableSection.Strang:
                    this.UpdateStringCableLosses();
                    break;

                case CableSection.ACLeitungAll:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(cableSection), cableSection, null);
            }

            // Each accepted update regenerates the diagram and refreshes the status panel.
            this.TrySimulation();
            UpdateStatusPanel();
        }

        /// <summary>
        /// Writes the selected tracker's relative and absolute string loss into the string control.
        /// </summary>
        private void UpdateStringCableLosses()
        {
            this.String.CableProperties.CableLosses =
                this.FormatLossInPercent(
                    this.cableController.GetRelativeCableLosses_Strings(this.cableController.SelectedCablesPerMppTrackerModel),
                    this.cableController.CalculateCableLosses_Strings(this.cableController.SelectedCablesPerMppTrackerModel));
        }

        /// <summary>
        /// Writes the selected tracker's relative and absolute DC loss into the DC control.
        /// </summary>
        private void UpdateDcCableLosses()
        {
            this.Dc.CableProperties.CableLosses =
                this.FormatLossInPercent(
                    this.cableController.GetRelativeCableLosses_Dc(this.cableController.SelectedCablesPerMppTrackerModel),
                    this.cableController.GetCableLosses_Dc(this.cableController.SelectedCablesPerMppTrackerModel));
        }

        /// <summary>
        /// Writes the selected inverter's relative and absolute AC loss into the AC control.
        /// </summary>
        private void UpdateAcCableLosses()
        {
            this.Ac.CableProperties.CableLosses =
                this.FormatLossInPercent(
                    this.cableController.GetRelativeCableLosses_Ac(this.cableController.SelectedCablesPerInverterModel),
                    this.cableController.GetCableLosses_Ac(this.cableController.SelectedCablesPerInverterModel));
        }

        /// <summary>
        /// Joins both parts as "percent (watt)"; e.g. 0.01234 and 56.78 give "1.23 % (56.8 W)",
        /// with the current culture's decimal separator.
        /// </summary>
        private string FormatLossInPercent(double percent, double watt)
        {
            string strProzetVerlust = this.GetLossInPercent(percent);
            string strWattverlust = this.GetLossInWatt(watt);

            return strProzetVerlust + " (" + strWattverlust + ")";
        }

        /// <summary>
        /// The input is a fraction, multiplied by 100 and rounded to two decimals.
        /// </summary>
        private string GetLossInPercent(double percent)
        {
            percent = (percent * 100).Round(2);
            return string.Format("{0} %", percent);
        }

        private string GetLossInWatt(double watt)
        {
            watt = watt.Round(1);
            return string.Format("{0} W", watt);
        }

        /// <summary>
        /// Enables or disables the copy button together with the first context menu item and uses
        /// that item's text as the button tooltip.
        /// </summary>
        private void AdjustButton(bool val)
        {
            toolStripButtonCopyValues.Enabled = val;
            contextMenuStrip1.Items[0].Enabled = val;
            toolStripButtonCopyValues.ToolTipText = contextMenuStrip1.Items[0].Text;
        }

        /// <summary>
        /// Same as AdjustButton for the paste button and the second context menu item.
        /// </summary>
        private void AdjustControlValidation(bool val)
        {
            toolStripButtonPasteValues.Enabled = val;
            contextMenuStrip1.Items[1].Enabled = val;
            toolStripButtonPasteValues.ToolTipText = contextMenuStrip1.Items[1].Text;
        }

        /// <summary>
        /// Switches the selected tracker to the combo box index and reloads its controls; isLoading
        /// is raised first so nested callbacks and loss updates are skipped.
        /// </summary>
        private void UpdateSelectedInverterConfiguration()
        {
            this.isLoading = true;

            if (this.Mpp.comboBoxMppTrackerSelection.SelectedIndex == -1)
            {
                return;
            }

            // UpdateGUI fills the combo box in the order of ListOfCablesPerMppTrackers, so the
            // index maps straight into that list.
            this.cableController.SelectedCablesPerMppTrackerModel = this.cableController.SelectedCablesPerInverterModel.Data.ListOfCablesPerMppTrackers[this.Mpp.comboBoxMppTrackerSelection.SelectedIndex];

            int amountStrings = this.cableController.GetAmountStrings(this.cableController.SelectedMPPTrackerConfiguration);
            int amountInputs = this.cableController.SelectedInverter.Data.Inverter.Data.DbInverter.DC_InputCount.ToInt();
            this.UpdateUcCablesPerMppTracker(this.cableController.SelectedCablesPerMppTrackerModel, amountStrings, amountInputs);

            this.AdjustGuiToDcConnectionType();

            this.isLoading = false;
        }

        /// <summary>
        /// Snapshots the selected inverter's cable settings into a new model built for the selected
        /// inverter, then enables paste.
        /// </summary>
        private void SaveOriginalValues()
        {
            this.clonedCablesPerInverterModel = new CablesPerInverterModel(this.cableController.SelectedInverter);
            this.clonedCablesPerInverterModel.Copy(this.cableController.SelectedCablesPerInverterModel);

            this.AdjustControlValidation(true);
        }

        private void PasteOriginalValues()
        {
            if (this.clonedCablesPerInverterModel == null)
            {
                return;
            }

            // Copies the snapshot onto the inverter selected now, which may differ from the one it
            // was taken from, then redraws everything from the model.
            this.cableController.SelectedCablesPerInverterModel.Copy(this.clonedCablesPerInverterModel);
            this.UpdateGUI();
        }

        /// <summary>
        /// Opens the modal cable and component overview; the third argument is true in detailed
        /// mode.
        /// </summary>
        private void imBoxInfo_Click(object sender, EventArgs e)
        {
            List<List<string>> list_cable = this.cableController.GetCableOverviewList();
            List<List<string>> list_comp = this.cableController.GetComponentOverviewList();

            FormKabel fk = new FormKabel(
                list_cable,
                list_comp,
                !this.cableController.AcGrid.Data.IsGesamtverlust);
            // The form is disposed right after the modal dialog closes.
            fk.ShowDialog();
            fk.Dispose();
        }

        private void toolStripButtonCopyValues_Click(object sender, EventArgs e)
        {
            this.SaveOriginalValues();
        }

        private void toolStripButtonPasteValues_Click(object sender, EventArgs e)
        {
            this.PasteOriginalValues();
        }

        /// <summary>
        /// Stores the editor value as the GUI value, sets it to 0 when out of range or NaN, and
        /// refreshes the summary labels; during loading the update step returns early.
        /// </summary>
        private void numericEditorGesamtverlustAC_ValueChanged(object sender, EventArgs e)
        {
            this.cableController.AcGrid.Data.Gesamtverlust.ValueGui = Convert.ToDouble(this.numericEditorGesamtverlustAC.Value);
            this.RemoveMaximumValueCableLosses();
            this.UpdateCableLosses(CableSection.ACLeitungAll);
        }

        private void ultraTreeGridInverters_AfterNodeSelect(
            object sender,
            SelectEventArgs e)
        {
            if (this.isLoading)
            {
                return;
            }

            if (this.ultraTreeGridInverters.SelectedNodes.Count == 0)
            {
                return;
            }

            UltraTreeNode treeNode = this.ultraTreeGridInverters.SelectedNodes[0];

            // Clicking the header of the group holding the previous selection puts the selection
            // back on that inverter node, with isLoading set so this handler ignores the reselect.
            if (treeNode.Level == 0 && this.prevSelectedNode.Parent == treeNode)
            {
                this.isLoading = true;
                treeNode.Selected = false;
                this.prevSelectedNode.Selected = true;
                this.isLoading = false;
                return;
            }

            if (treeNode.Level == 0) //Level 0 ist Überschrift
            {
                // A header from another group passes the selection to its first inverter node.
                treeNode.Selected = false;
                treeNode = treeNode.Nodes[0];
                this.isLoading = true;
                treeNode.Selected = true;
                this.isLoading = false;
            }

            // Inverter nodes carry their CablesPerInverterModel in Tag, set in
            // FillTheInverterTree.
            this.cableController.SelectedCablesPerInverterModel = (CablesPerInverterModel)treeNode.Tag;
            this.UpdateGUI();
        }

        private void buttonCableLossesAll_CheckedChanged(object sender, EventArgs e)
        {
            // Avoids double calls of this method.
            if (sender.Equals(this.buttonCableLossesAll) && !this.buttonCableLossesAll.Checked)
                return;

            if (sender.Equals(this.buttonDetailedCableLosses) && !this.buttonDetailedCableLosses.Checked)
                return;

            // Only the event from the newly checked button gets here; drawing is suspended while
            // the mode is stored and the whole page is refreshed.
            this.SuspendDrawing();
            this.cableController.AcGrid.Data.IsGesamtverlust = this.buttonCableLossesAll.Checked;

            this.DisplayActiveLossType();
            this.UpdateCableLosses(CableSection.All);
            this.TrySimulation();
            this.ResumeDrawing();
        }

        private void copyValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SaveOriginalValues();
        }

        private void handleRoutsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.PasteOriginalValues();
        }

        /// <summary>
        /// Fills the inverter tree with all inverter.
        /// </summary>
        private void FillTheInverterTree()
        {
            // Rebuilds the tree: one top-level node per group, keyed by the first connected module
            // area ID, and one child per inverter cable entry.
            this.ultraTreeGridInverters.Nodes.Clear();

            for (int nodeIndex = 0; nodeIndex < this.cableController.AllCablesModel.Data.ListOfCablesPerInverter.Count; nodeIndex++)
            {
                var cablesPerInverterItem = this.cableController.AllCablesModel.Data.ListOfCablesPerInverter[nodeIndex];

                var inverter = this.cableController.AllInverter.GetInverterByInverterConfigurationId(cablesPerInverterItem.CorrespondingInverterConfigurationGuid);

                // Inverters whose first connected area ID matches share a header; an inverter with
                // no connected areas gets Guid.Empty from FirstOrDefault, so all such inverters
                // share that header.
                Guid keyModule = inverter.ConnectedModulAreaIDs.FirstOrDefault();
                UltraTreeNode treeNode;
                if (this.ultraTreeGridInverters.Nodes.Exists(keyModule.ToString()))
                {
                    treeNode = this.ultraTreeGridInverters.Nodes[keyModule.ToString()];
                }
                else
                {
                    // The header text is the designation of the list of all areas this inverter
                    // connects to.
                    var connectedModulAreas = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList;
                    var list = new ModuleAreaList();
                    foreach (var item in inverter.ConnectedModulAreaIDs)
                    {
                        list.Add(connectedModulAreas.Area(item));
                    }

                    treeNode = this.ultraTreeGridInverters.Nodes.Add(keyModule.ToString(), list.Bezeichnung);
                    treeNode.Expanded = true;
                    treeNode.LeftImages.Add(Images.modulflaeche);
                }

                // Child text is the cable-to text, the inverter name and the quantity, e.g.
                // "<cable-to text> <name> (x3)" for a quantity of 3.
                string invtext = string.Format("{0} {1} (x{2})", Resources.RS_KabelZu, inverter.Data.Inverter.Data.DbInverter.Name, inverter.Data.Quantity);
                // The child key is the entry's index in ListOfCablesPerInverter.
                UltraTreeNode item2 = treeNode.Nodes.Add(nodeIndex.ToString(), invtext);
                item2.Override.ColumnSet = this.ultraTreeGridInverters.ColumnSettings.ColumnSets["Column1"];
                item2.Cells[0].Value = invtext;
                item2.Cells[0].Appearance.Image = Images.kabel;
                item2.Tag = cablesPerInverterItem;
                // Marks the node of the selected entry; in LoadCableValues this runs while
                // isLoading is set, so the selection handlers ignore it.
                item2.Selected = cablesPerInverterItem == this.cableController.SelectedCablesPerInverterModel;
            }
        }

        /// <summary>
        /// Updates all gui elements with the current values from the model.
        /// </summary>
        private void UpdateGUI()
        {
            // Raised for the whole rewrite so section callbacks do nothing, and cleared before the
            // final loss update so that update really runs.
            this.isLoading = true;

            var model = this.cableController.SelectedCablesPerInverterModel;
            string s = this.cableController.CableUnitController.GetGuiCrossSection(model.Data.CrossSectionAc.Value);
            double num = model.Data.CableLengthAc.ValueGui;
            CableMaterial material = model.MaterialAc;

            this.Ac.SetInverterName(this.cableController.SelectedInverter.Data.Inverter.Data.DbInverter.Name);
            this.PopulateCableControl(this.Ac.CableProperties, num, material, s);

            int amountInputs = this.cableController.SelectedInverter.Data.Inverter.Data.DbInverter.DC_InputCount.ToInt();
            // Inputs per MPP tracker: DC input count divided (integer division) by the number of
            // trackers, at least 1; e.g. 6 inputs and 2 trackers give 3, and 1 input with 2
            // trackers gives 1.
            int numberOfMppTrackersPerInverter = Math.Max(1, amountInputs / this.cableController.SelectedInverter.GetMppListe().Count);
            this.Mpp.AmountMaxInputInverter = numberOfMppTrackersPerInverter;

            this.Mpp.comboBoxMppTrackerSelection.Items.Clear();
            foreach (var it in model.Data.ListOfCablesPerMppTrackers)
            {
                MPPTrackerConfiguration selectedMPPTrackerConfiguration = this.cableController.GetCorrespondingMppTracker(it, this.cableController.SelectedInverter);

                this.Mpp.comboBoxMppTrackerSelection.Items.Add(selectedMPPTrackerConfiguration.BezugsText);

                // A stored connection type that is not allowed for this tracker's string count and
                // input value is replaced by the first allowed one, so displaying can change the
                // model; First() throws if none is allowed.
                var possibleDcConnectionTypes = this.cableController.GetPossibleDcConnectionTypes(selectedMPPTrackerConfiguration.Data.Strings.GetStringCount(false, true), numberOfMppTrackersPerInverter);

                if (!possibleDcConnectionTypes.Contains(it.DcConnectionType))
                {
                    it.DcConnectionType = possibleDcConnectionTypes.First();
                }
            }

            this.Mpp.SetModeOfCopyButton();

            // Selects the first tracker, whose values are then loaded explicitly.
            this.Mpp.comboBoxMppTrackerSelection.SelectedIndex = 0;

            this.UpdateSelectedInverterConfiguration();

            // Updates the Ucs.
            this.Ac.UpdateCable();
            this.Dc.UpdateCable();
            this.String.UpdateCable();

            this.isLoading = false;

            // Updates the cable losses calculated by the controller and fills the labels with the new data.
            this.UpdateCableLosses(CableSection.All);
            this.TrySimulation();
        }

        /// <summary>
        /// Called after security device lists change; errors are gathered and sent and the diagram
        /// is regenerated, but losses are not recomputed.
        /// </summary>
        public void SecurityDevicesChanged()
        {
            ErrorController.Instance.CollectErrorsAndSend();
            this.TrySimulation();
        }

        /// <summary>
        /// Records the node selected before the change; skipped during loading and when nothing is
        /// selected, leaving the earlier recorded node in place.
        /// </summary>
        private void ultraTreeGridInverters_BeforeSelect(
            object sender,
            Infragistics.Win.UltraWinTree.BeforeSelectEventArgs e)
        {
            if (this.isLoading)
            {
                return;
            }

            if (this.ultraTreeGridInverters.SelectedNodes.Count == 0)
            {
                return;
            }

            this.prevSelectedNode = this.ultraTreeGridInverters.SelectedNodes[0];
        }

        /// <summary>
        /// Disposes the designer components; the PDF viewer is released by the Disposed handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A main table holds the circuit diagram group in row 2 and the bottom
        /// summary table in row 3. Inside the diagram group, splitContainer1 puts the input group
        /// and inverter tree on the left, and the PDF panel above the scrollable cable table on the
        /// right. Both radio buttons share one CheckedChanged handler. The texts and the three tree
        /// nodes set here are placeholders that InitializeGui and FillTheInverterTree replace.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucCable));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            UltraTreeColumnSet ultraTreeColumnSet1 = new UltraTreeColumnSet();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            UltraTreeNodeColumn ultraTreeNodeColumn1 = new UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            UltraTreeColumnSet ultraTreeColumnSet2 = new UltraTreeColumnSet();
            UltraTreeNode ultraTreeNode1 = new UltraTreeNode();
            UltraTreeNode ultraTreeNode2 = new UltraTreeNode();
            UltraTreeNode ultraTreeNode3 = new UltraTreeNode();
            Override treeOverride = new Override();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.copyValuesToolStripMenuItem = new ToolStripMenuItem();
            this.handleRoutsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripButtonNew = new ToolStripButton();
            this.toolStripButtonCopy = new ToolStripButton();
            this.toolStripButtonPaste = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButtonValidate = new ToolStripButton();
            this.toolTip1 = new ToolTip(this.components);
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.gBoxCircuitDiagram = new AlsavexGroupBox();
            this.labelZoom = new Label();
            this.splitContainer1 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.gBoxCableInput = new AlsavexGroupBox();
            this.tableLayoutPanelLossInput = new TableLayoutPanel();
            this.labelGesamtverlustAkUnit = new Label();
            this.numericEditorGesamtverlustAC = new UltraNumericEditor();
            this.panelLossType = new Panel();
            this.buttonDetailedCableLosses = new RadioButton();
            this.buttonCableLossesAll = new RadioButton();
            this.label3d = new Label();
            this.ultraTreeGridInverters = new UltraTree();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButtonCopyValues = new ToolStripButton();
            this.toolStripButtonPasteValues = new ToolStripButton();
            this.splitContainer3 = new SplitContainer();
            this.panelPdfViewer = new Panel();
            this.panelCables = new Panel();
            this.tableLayoutPanelCables = new TableLayoutPanel();
            this.AlsavexTableLayoutPanel = new TableLayoutPanel();
            this.imBoxInfo = new PictureBox();
            this.tableLayoutPanelLosses = new TableLayoutPanel();
            this.labelCableLossesAll = new Label();
            this.labelCableLossesAc = new Label();
            this.labelOverviewCables = new Label();
            this.labelDetailsRelateToStc = new Label();
            this.contextMenuStrip1.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.gBoxCircuitDiagram.SuspendLayout();
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)this.splitContainer2).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.gBoxCableInput.SuspendLayout();
            this.tableLayoutPanelLossInput.SuspendLayout();
            ((ISupportInitialize)this.numericEditorGesamtverlustAC).BeginInit();
            this.panelLossType.SuspendLayout();
            ((ISupportInitialize)this.ultraTreeGridInverters).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)this.splitContainer3).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panelCables.SuspendLayout();
            this.AlsavexTableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)this.imBoxInfo).BeginInit();
            this.tableLayoutPanelLosses.SuspendLayout();
            this.SuspendLayout();
            //
            // contextMenuStrip1
            //
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.copyValuesToolStripMenuItem, this.handleRoutsToolStripMenuItem });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(155, 48);
            //
            // copyValuesToolStripMenuItem
            //
            this.copyValuesToolStripMenuItem.Name = "copyValuesToolStripMenuItem";
            this.copyValuesToolStripMenuItem.Size = new Size(154, 22);
            this.copyValuesToolStripMenuItem.Text = "copyValuesToolStripMenuItem";
            this.copyValuesToolStripMenuItem.Click += new EventHandler(this.copyValuesToolStripMenuItem_Click);
            //
            // handleRoutsToolStripMenuItem
            //
            this.handleRoutsToolStripMenuItem.Name = "handleRoutsToolStripMenuItem";
            this.handleRoutsToolStripMenuItem.Size = new Size(154, 22);
            this.handleRoutsToolStripMenuItem.Text = "handleRoutsToolStripMenuItem";
            this.handleRoutsToolStripMenuItem.Click += new EventHandler(this.handleRoutsToolStripMenuItem_Click);
            //
            // toolStripButtonNew
            //
            this.toolStripButtonNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNew.Image = (Image)resources.GetObject("toolStripButtonNew.Image");
            this.toolStripButtonNew.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonNew.Name = "toolStripButtonNew";
            this.toolStripButtonNew.Size = new Size(23, 20);
            this.toolStripButtonNew.Text = "toolStripButtonNew";
            this.toolStripButtonNew.ToolTipText = "toolStripButtonNew";
            //
            // toolStripButtonCopy
            //
            this.toolStripButtonCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCopy.Image = (Image)resources.GetObject("toolStripButtonCopy.Image");
            this.toolStripButtonCopy.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonCopy.Name = "toolStripButtonCopy";
            this.toolStripButtonCopy.Size = new Size(23, 20);
            this.toolStripButtonCopy.Text = "toolStripButtonCopy";
            this.toolStripButtonCopy.ToolTipText = "toolStripButtonCopy";
            //
            // toolStripButtonPaste
            //
            this.toolStripButtonPaste.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPaste.Image = (Image)resources.GetObject("toolStripButtonPaste.Image");
            this.toolStripButtonPaste.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonPaste.Name = "toolStripButtonPaste";
            this.toolStripButtonPaste.Size = new Size(23, 20);
            this.toolStripButtonPaste.Text = "toolStripButtonPaste";
            this.toolStripButtonPaste.ToolTipText = "toolStripButtonPaste";
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 23);
            //
            // toolStripButtonValidate
            //
            this.toolStripButtonValidate.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonValidate.Image = (Image)resources.GetObject("toolStripButtonValidate.Image");
            this.toolStripButtonValidate.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonValidate.Name = "toolStripButtonValidate";
            this.toolStripButtonValidate.Size = new Size(23, 20);
            this.toolStripButtonValidate.Text = "toolStripButtonValidate";
            this.toolStripButtonValidate.ToolTipText = "toolStripButtonValidate";
            //
            // toolTip1
            //
            this.toolTip1.AutomaticDelay = 300;
            this.toolTip1.AutoPopDelay = 20000;
            this.toolTip1.InitialDelay = 300;
            this.toolTip1.ReshowDelay = 0;
            //
            // tableLayoutPanelMain
            //
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanelMain.Controls.Add(this.gBoxCircuitDiagram, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.AlsavexTableLayoutPanel, 0, 3);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 4;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 9F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.Size = new Size(1133, 681);
            this.tableLayoutPanelMain.TabIndex = 8;
            //
            // gBoxCircuitDiagram
            //
            this.gBoxCircuitDiagram.Controls.Add(this.labelZoom);
            this.gBoxCircuitDiagram.Controls.Add(this.splitContainer1);
            this.gBoxCircuitDiagram.Dock = DockStyle.Fill;
            this.gBoxCircuitDiagram.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.gBoxCircuitDiagram.Location = new Point(3, 46);
            this.gBoxCircuitDiagram.Name = "gBoxCircuitDiagram";
            this.gBoxCircuitDiagram.Padding = new Padding(2);
            this.gBoxCircuitDiagram.Size = new Size(1117, 551);
            this.gBoxCircuitDiagram.TabIndex = 1;
            this.gBoxCircuitDiagram.TabStop = false;
            //
            // labelZoom
            //
            this.labelZoom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelZoom.AutoSize = true;
            this.labelZoom.Location = new Point(966, 5);
            this.labelZoom.Margin = new Padding(3);
            this.labelZoom.Name = "labelZoom";
            this.labelZoom.Size = new Size(146, 13);
            this.labelZoom.TabIndex = 1;
            this.labelZoom.Text = "labelZoom";
            this.labelZoom.TextAlign = ContentAlignment.MiddleRight;
            //
            // splitContainer1
            //
            this.splitContainer1.BackColor = SystemColors.Control;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(2, 16);
            this.splitContainer1.Name = "splitContainer1";
            //
            // splitContainer1.Panel1
            //
            this.splitContainer1.Panel1.BackColor = Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            //
            // splitContainer1.Panel2
            //
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.BackColor = Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new Size(1113, 533);
            this.splitContainer1.SplitterDistance = 234;
            this.splitContainer1.TabIndex = 0;
            //
            // splitContainer2
            //
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            // splitContainer2.Panel1
            //
            this.splitContainer2.Panel1.Controls.Add(this.gBoxCableInput);
            this.splitContainer2.Panel1.Padding = new Padding(2, 2, 3, 1);
            //
            // splitContainer2.Panel2
            //
            this.splitContainer2.Panel2.Controls.Add(this.ultraTreeGridInverters);
            this.splitContainer2.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer2.Size = new Size(234, 533);
            this.splitContainer2.SplitterDistance = 125;
            this.splitContainer2.TabIndex = 0;
            //
            // gBoxCableInput
            //
            this.gBoxCableInput.Controls.Add(this.tableLayoutPanelLossInput);
            this.gBoxCableInput.Controls.Add(this.label3d);
            this.gBoxCableInput.Dock = DockStyle.Fill;
            this.gBoxCableInput.Location = new Point(2, 2);
            this.gBoxCableInput.Name = "gBoxCableInput";
            this.gBoxCableInput.Size = new Size(229, 122);
            this.gBoxCableInput.TabIndex = 0;
            this.gBoxCableInput.TabStop = false;
            this.gBoxCableInput.Text = "gBoxCableInput";
            //
            // tableLayoutPanelLossInput
            //
            this.tableLayoutPanelLossInput.AutoSize = true;
            this.tableLayoutPanelLossInput.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelLossInput.ColumnCount = 3;
            this.tableLayoutPanelLossInput.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelLossInput.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelLossInput.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelLossInput.Controls.Add(this.labelGesamtverlustAkUnit, 2, 0);
            this.tableLayoutPanelLossInput.Controls.Add(this.numericEditorGesamtverlustAC, 1, 0);
            this.tableLayoutPanelLossInput.Controls.Add(this.panelLossType, 0, 0);
            this.tableLayoutPanelLossInput.Dock = DockStyle.Top;
            this.tableLayoutPanelLossInput.Location = new Point(3, 17);
            this.tableLayoutPanelLossInput.Name = "tableLayoutPanelLossInput";
            this.tableLayoutPanelLossInput.RowCount = 1;
            this.tableLayoutPanelLossInput.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelLossInput.Size = new Size(223, 56);
            this.tableLayoutPanelLossInput.TabIndex = 7;
            //
            // labelGesamtverlustAkUnit
            //
            this.labelGesamtverlustAkUnit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelGesamtverlustAkUnit.AutoSize = true;
            this.labelGesamtverlustAkUnit.Location = new Point(169, 38);
            this.labelGesamtverlustAkUnit.Margin = new Padding(3, 0, 3, 5);
            this.labelGesamtverlustAkUnit.Name = "labelGesamtverlustAkUnit";
            this.labelGesamtverlustAkUnit.Size = new Size(47, 13);
            this.labelGesamtverlustAkUnit.TabIndex = 4;
            this.labelGesamtverlustAkUnit.Text = "labelGesamtverlustAkUnit";
            //
            // numericEditorGesamtverlustAC
            //
            this.numericEditorGesamtverlustAC.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.numericEditorGesamtverlustAC.Location = new Point(109, 31);
            this.numericEditorGesamtverlustAC.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.numericEditorGesamtverlustAC.MaskInput = "nnn.nn";
            this.numericEditorGesamtverlustAC.MaxValue = 100D;
            this.numericEditorGesamtverlustAC.MinValue = 0D;
            this.numericEditorGesamtverlustAC.Name = "numericEditorGesamtverlustAC";
            this.numericEditorGesamtverlustAC.NumericType = NumericType.Double;
            this.numericEditorGesamtverlustAC.PromptChar = ' ';
            this.numericEditorGesamtverlustAC.Size = new Size(54, 22);
            this.numericEditorGesamtverlustAC.TabIndex = 3;
            this.numericEditorGesamtverlustAC.ValueChanged += new EventHandler(this.numericEditorGesamtverlustAC_ValueChanged);
            //
            // panelLossType
            //
            this.panelLossType.AutoSize = true;
            this.panelLossType.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelLossType.Controls.Add(this.buttonDetailedCableLosses);
            this.panelLossType.Controls.Add(this.buttonCableLossesAll);
            this.panelLossType.Location = new Point(3, 3);
            this.panelLossType.Name = "panelLossType";
            this.panelLossType.Size = new Size(100, 50);
            this.panelLossType.TabIndex = 0;
            //
            // buttonDetailedCableLosses
            //
            this.buttonDetailedCableLosses.AutoSize = true;
            this.buttonDetailedCableLosses.Checked = true;
            this.buttonDetailedCableLosses.ImeMode = ImeMode.NoControl;
            this.buttonDetailedCableLosses.Location = new Point(3, 3);
            this.buttonDetailedCableLosses.Name = "buttonDetailedCableLosses";
            this.buttonDetailedCableLosses.Size = new Size(70, 17);
            this.buttonDetailedCableLosses.TabIndex = 1;
            this.buttonDetailedCableLosses.TabStop = true;
            this.buttonDetailedCableLosses.Text = "buttonDetailedCableLosses";
            this.buttonDetailedCableLosses.UseVisualStyleBackColor = true;
            this.buttonDetailedCableLosses.CheckedChanged += new EventHandler(this.buttonCableLossesAll_CheckedChanged);
            //
            // buttonCableLossesAll
            //
            this.buttonCableLossesAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonCableLossesAll.AutoSize = true;
            this.buttonCableLossesAll.ImeMode = ImeMode.NoControl;
            this.buttonCableLossesAll.Location = new Point(3, 30);
            this.buttonCableLossesAll.Name = "buttonCableLossesAll";
            this.buttonCableLossesAll.Size = new Size(94, 17);
            this.buttonCableLossesAll.TabIndex = 2;
            this.buttonCableLossesAll.Text = "buttonCableLossesAll";
            this.buttonCableLossesAll.UseVisualStyleBackColor = true;
            this.buttonCableLossesAll.CheckedChanged += new EventHandler(this.buttonCableLossesAll_CheckedChanged);
            //
            // label3d
            //
            this.label3d.Font = new Font("Microsoft Sans Serif", 7F);
            this.label3d.ForeColor = SystemColors.GrayText;
            this.label3d.ImeMode = ImeMode.NoControl;
            this.label3d.Location = new Point(6, 79);
            this.label3d.Margin = new Padding(3, 3, 3, 0);
            this.label3d.Name = "label3d";
            this.label3d.Size = new Size(220, 40);
            this.label3d.TabIndex = 5;
            this.label3d.Text = "label3d";
            //
            // ultraTreeGridInverters
            //
            appearance1.ForeColor = Color.Black;
            this.ultraTreeGridInverters.Appearance = appearance1;
            this.ultraTreeGridInverters.BorderStyle = UIElementBorderStyle.None;
            this.ultraTreeGridInverters.ColumnSettings.AllowColMoving = (Infragistics.Win.Layout.GridBagLayoutAllowMoving)1;
            this.ultraTreeGridInverters.ColumnSettings.AllowSorting = DefaultableBoolean.False;
            this.ultraTreeGridInverters.ColumnSettings.BorderStyleCell = (UIElementBorderStyle)12;
            this.ultraTreeGridInverters.ColumnSettings.BorderStyleColumnHeader = UIElementBorderStyle.None;
            appearance2.BackColor = Color.White;
            appearance2.BackColor2 = Color.White;
            appearance2.BorderColor = Color.White;
            appearance2.BorderColor2 = Color.White;
            appearance2.BorderColor3DBase = Color.White;
            appearance2.ForeColor = Color.White;
            this.ultraTreeGridInverters.ColumnSettings.ColumnHeaderAppearance = appearance2;
            appearance3.BorderColor = Color.Transparent;
            ultraTreeColumnSet1.CellAppearance = appearance3;
            ultraTreeColumnSet1.ColumnAutoSizeMode = (ColumnAutoSizeMode)4;
            ultraTreeNodeColumn1.AutoSizeMode = (ColumnAutoSizeMode)1;
            appearance4.BorderColor = Color.Transparent;
            ultraTreeNodeColumn1.CellAppearance = appearance4;
            ultraTreeNodeColumn1.Key = "ColumnText";
            ultraTreeNodeColumn1.LayoutInfo.AllowCellSizing = (LayoutSizing)1;
            ultraTreeNodeColumn1.LayoutInfo.PreferredCellSize = new Size(200, 0);
            ultraTreeNodeColumn1.MaxLength = 300;
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
            ultraTreeColumnSet1.Key = "Column1";
            this.ultraTreeGridInverters.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
            this.ultraTreeGridInverters.ColumnSettings.HeaderStyle = (HeaderStyle)4;
            this.ultraTreeGridInverters.ColumnSettings.LabelPosition = (NodeLayoutLabelPosition)1;
            ultraTreeColumnSet2.BorderStyleCell = UIElementBorderStyle.None;
            ultraTreeColumnSet2.BorderStyleColumnHeader = UIElementBorderStyle.None;
            ultraTreeColumnSet2.HeaderStyle = (HeaderStyle)4;
            ultraTreeColumnSet2.ShowSortIndicators = DefaultableBoolean.False;
            this.ultraTreeGridInverters.ColumnSettings.RootColumnSet = ultraTreeColumnSet2;
            this.ultraTreeGridInverters.ColumnSettings.ShowBandNodes = (ShowBandNodes)1;
            this.ultraTreeGridInverters.ColumnSettings.ShowSortIndicators = DefaultableBoolean.False;
            this.ultraTreeGridInverters.ContextMenuStrip = this.contextMenuStrip1;
            this.ultraTreeGridInverters.Dock = DockStyle.Fill;
            this.ultraTreeGridInverters.FullRowSelect = true;
            this.ultraTreeGridInverters.HideExpansionIndicators = (HideExpansionIndicators)1;
            this.ultraTreeGridInverters.HideSelection = false;
            this.ultraTreeGridInverters.ImageTransparentColor = Color.Transparent;
            this.ultraTreeGridInverters.IncludeCollapsedDescendantsOnRangeSelection = DefaultableBoolean.False;
            this.ultraTreeGridInverters.Location = new Point(0, 23);
            this.ultraTreeGridInverters.Name = "ultraTreeGridInverters";
            this.ultraTreeGridInverters.NodeConnectorColor = SystemColors.ControlDark;
            this.ultraTreeGridInverters.NodeConnectorStyle = (NodeConnectorStyle)2;
            ultraTreeNode1.AllowCellEdit = (AllowCellEdit)1;
            ultraTreeNode1.Text = "Node0";
            ultraTreeNode2.Text = "Node1";
            ultraTreeNode3.Text = "Node2";
            this.ultraTreeGridInverters.Nodes.AddRange(new UltraTreeNode[] { ultraTreeNode1, ultraTreeNode2, ultraTreeNode3 });
            appearance5.ForeColor = Color.Black;
            treeOverride.ActiveNodeAppearance = appearance5;
            treeOverride.BorderStyleNode = UIElementBorderStyle.None;
            treeOverride.CellClickAction = (CellClickAction)4;
            treeOverride.ItemHeight = 20;
            appearance6.ForeColor = Color.Black;
            treeOverride.SelectedNodeAppearance = appearance6;
            this.ultraTreeGridInverters.Override = treeOverride;
            this.ultraTreeGridInverters.Scrollable = (Scrollbar)4;
            this.ultraTreeGridInverters.SelectionBehavior = (SelectionBehavior)2;
            this.ultraTreeGridInverters.Size = new Size(234, 381);
            this.ultraTreeGridInverters.TabIndex = 1;
            this.ultraTreeGridInverters.ViewStyle = (ViewStyle)4;
            this.ultraTreeGridInverters.AfterSelect += new AfterNodeSelectEventHandler(this.ultraTreeGridInverters_AfterNodeSelect);
            this.ultraTreeGridInverters.BeforeSelect += new BeforeNodeSelectEventHandler(this.ultraTreeGridInverters_BeforeSelect);
            //
            // toolStrip1
            //
            this.toolStrip1.BackColor = Color.White;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButtonCopyValues, this.toolStripButtonPasteValues });
            this.toolStrip1.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = ToolStripRenderMode.System;
            this.toolStrip1.Size = new Size(234, 23);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.TabStop = true;
            this.toolStrip1.Text = "toolStrip1";
            //
            // toolStripButtonCopyValues
            //
            this.toolStripButtonCopyValues.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCopyValues.Image = (Image)resources.GetObject("toolStripButtonCopyValues.Image");
            this.toolStripButtonCopyValues.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonCopyValues.Name = "toolStripButtonCopyValues";
            this.toolStripButtonCopyValues.Size = new Size(23, 20);
            this.toolStripButtonCopyValues.Click += new EventHandler(this.toolStripButtonCopyValues_Click);
            //
            // toolStripButtonPasteValues
            //
            this.toolStripButtonPasteValues.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPasteValues.Image = (Image)resources.GetObject("toolStripButtonPasteValues.Image");
            this.toolStripButtonPasteValues.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonPasteValues.Name = "toolStripButtonPasteValues";
            this.toolStripButtonPasteValues.Size = new Size(23, 20);
            this.toolStripButtonPasteValues.Click += new EventHandler(this.toolStripButtonPasteValues_Click);
            //
            // splitContainer3
            //
            this.splitContainer3.BackColor = SystemColors.Control;
            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.Location = new Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            // splitContainer3.Panel1
            //
            this.splitContainer3.Panel1.Controls.Add(this.panelPdfViewer);
            //
            // splitContainer3.Panel2
            //
            this.splitContainer3.Panel2.Controls.Add(this.panelCables);
            this.splitContainer3.Size = new Size(875, 533);
            this.splitContainer3.SplitterDistance = 190;
            this.splitContainer3.TabIndex = 3;
            //
            // panelPdfViewer
            //
            this.panelPdfViewer.BackColor = Color.White;
            this.panelPdfViewer.Dock = DockStyle.Fill;
            this.panelPdfViewer.Location = new Point(0, 0);
            this.panelPdfViewer.Name = "panelPdfViewer";
            this.panelPdfViewer.Size = new Size(875, 190);
            this.panelPdfViewer.TabIndex = 0;
            //
            // panelCables
            //
            this.panelCables.AutoScroll = true;
            this.panelCables.AutoScrollMinSize = new Size(800, 0);
            this.panelCables.BackColor = Color.White;
            this.panelCables.Controls.Add(this.tableLayoutPanelCables);
            this.panelCables.Dock = DockStyle.Fill;
            this.panelCables.Location = new Point(0, 0);
            this.panelCables.Name = "panelCables";
            this.panelCables.Size = new Size(875, 339);
            this.panelCables.TabIndex = 2;
            //
            // tableLayoutPanelCables
            //
            this.tableLayoutPanelCables.AutoSize = true;
            this.tableLayoutPanelCables.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelCables.ColumnCount = 1;
            this.tableLayoutPanelCables.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelCables.Location = new Point(0, 0);
            this.tableLayoutPanelCables.Margin = new Padding(3, 3, 10, 3);
            this.tableLayoutPanelCables.MinimumSize = new Size(700, 0);
            this.tableLayoutPanelCables.Name = "tableLayoutPanelCables";
            this.tableLayoutPanelCables.Padding = new Padding(0, 0, 20, 0);
            this.tableLayoutPanelCables.RowCount = 1;
            this.tableLayoutPanelCables.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelCables.Size = new Size(700, 0);
            this.tableLayoutPanelCables.TabIndex = 0;
            //
            // AlsavexTableLayoutPanel
            //
            this.AlsavexTableLayoutPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.AlsavexTableLayoutPanel.AutoSize = true;
            this.AlsavexTableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.AlsavexTableLayoutPanel.ColumnCount = 3;
            this.AlsavexTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.AlsavexTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.AlsavexTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.AlsavexTableLayoutPanel.Controls.Add(this.imBoxInfo, 1, 0);
            this.AlsavexTableLayoutPanel.Controls.Add(this.tableLayoutPanelLosses, 2, 0);
            this.AlsavexTableLayoutPanel.Controls.Add(this.labelOverviewCables, 0, 0);
            this.AlsavexTableLayoutPanel.Controls.Add(this.labelDetailsRelateToStc, 2, 1);
            this.AlsavexTableLayoutPanel.Location = new Point(3, 603);
            this.AlsavexTableLayoutPanel.Name = "AlsavexTableLayoutPanel";
            this.AlsavexTableLayoutPanel.RowCount = 3;
            this.AlsavexTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.AlsavexTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.AlsavexTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.AlsavexTableLayoutPanel.Size = new Size(1117, 75);
            this.AlsavexTableLayoutPanel.TabIndex = 3;
            //
            // imBoxInfo
            //
            this.imBoxInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.imBoxInfo.Cursor = Cursors.Hand;
            this.imBoxInfo.ImeMode = ImeMode.NoControl;
            this.imBoxInfo.Location = new Point(154, 10);
            this.imBoxInfo.Margin = new Padding(5, 10, 5, 10);
            this.imBoxInfo.Name = "imBoxInfo";
            this.imBoxInfo.Size = new Size(25, 25);
            this.imBoxInfo.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imBoxInfo.TabIndex = 21;
            this.imBoxInfo.TabStop = false;
            this.imBoxInfo.Click += new EventHandler(this.imBoxInfo_Click);
            //
            // tableLayoutPanelLosses
            //
            this.tableLayoutPanelLosses.AutoSize = true;
            this.tableLayoutPanelLosses.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelLosses.ColumnCount = 1;
            this.tableLayoutPanelLosses.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelLosses.Controls.Add(this.labelCableLossesAll, 0, 1);
            this.tableLayoutPanelLosses.Controls.Add(this.labelCableLossesAc, 0, 0);
            this.tableLayoutPanelLosses.Dock = DockStyle.Fill;
            this.tableLayoutPanelLosses.Location = new Point(187, 3);
            this.tableLayoutPanelLosses.Name = "tableLayoutPanelLosses";
            this.tableLayoutPanelLosses.RowCount = 2;
            this.tableLayoutPanelLosses.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelLosses.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelLosses.Size = new Size(927, 39);
            this.tableLayoutPanelLosses.TabIndex = 1;
            //
            // labelCableLossesAll
            //
            this.labelCableLossesAll.AutoSize = true;
            this.labelCableLossesAll.Dock = DockStyle.Fill;
            this.labelCableLossesAll.ImeMode = ImeMode.NoControl;
            this.labelCableLossesAll.Location = new Point(3, 22);
            this.labelCableLossesAll.Margin = new Padding(3);
            this.labelCableLossesAll.Name = "labelCableLossesAll";
            this.labelCableLossesAll.Size = new Size(921, 14);
            this.labelCableLossesAll.TabIndex = 3;
            this.labelCableLossesAll.Text = "labelCableLossesAll";
            this.labelCableLossesAll.TextAlign = ContentAlignment.MiddleRight;
            //
            // labelCableLossesAc
            //
            this.labelCableLossesAc.AutoSize = true;
            this.labelCableLossesAc.Dock = DockStyle.Fill;
            this.labelCableLossesAc.Location = new Point(3, 3);
            this.labelCableLossesAc.Margin = new Padding(3);
            this.labelCableLossesAc.Name = "labelCableLossesAc";
            this.labelCableLossesAc.Size = new Size(921, 13);
            this.labelCableLossesAc.TabIndex = 4;
            this.labelCableLossesAc.Text = "labelCableLossesAc";
            this.labelCableLossesAc.TextAlign = ContentAlignment.MiddleRight;
            //
            // labelOverviewCables
            //
            this.labelOverviewCables.AutoSize = true;
            this.labelOverviewCables.Dock = DockStyle.Fill;
            this.labelOverviewCables.ImeMode = ImeMode.NoControl;
            this.labelOverviewCables.Location = new Point(3, 3);
            this.labelOverviewCables.Margin = new Padding(3);
            this.labelOverviewCables.Name = "labelOverviewCables";
            this.labelOverviewCables.Size = new Size(143, 39);
            this.labelOverviewCables.TabIndex = 0;
            this.labelOverviewCables.Text = "labelOverviewCables";
            this.labelOverviewCables.TextAlign = ContentAlignment.MiddleLeft;
            //
            // labelDetailsRelateToStc
            //
            this.labelDetailsRelateToStc.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelDetailsRelateToStc.AutoSize = true;
            this.labelDetailsRelateToStc.Font = new Font("Microsoft Sans Serif", 7F);
            this.labelDetailsRelateToStc.ForeColor = SystemColors.GrayText;
            this.labelDetailsRelateToStc.ImeMode = ImeMode.NoControl;
            this.labelDetailsRelateToStc.Location = new Point(664, 48);
            this.labelDetailsRelateToStc.Margin = new Padding(3);
            this.labelDetailsRelateToStc.Name = "labelDetailsRelateToStc";
            this.labelDetailsRelateToStc.Size = new Size(450, 13);
            this.labelDetailsRelateToStc.TabIndex = 4;
            this.labelDetailsRelateToStc.Text = "labelDetailsRelateToStc";
            this.labelDetailsRelateToStc.TextAlign = ContentAlignment.TopRight;
            //
            // ucCable
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = SystemColors.HighlightText;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Margin = new Padding(4);
            this.Name = "ucCable";
            this.Size = new Size(1133, 681);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.gBoxCircuitDiagram.ResumeLayout(false);
            this.gBoxCircuitDiagram.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((ISupportInitialize)this.splitContainer2).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.gBoxCableInput.ResumeLayout(false);
            this.gBoxCableInput.PerformLayout();
            this.tableLayoutPanelLossInput.ResumeLayout(false);
            this.tableLayoutPanelLossInput.PerformLayout();
            ((ISupportInitialize)this.numericEditorGesamtverlustAC).EndInit();
            this.panelLossType.ResumeLayout(false);
            this.panelLossType.PerformLayout();
            ((ISupportInitialize)this.ultraTreeGridInverters).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer3).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.panelCables.ResumeLayout(false);
            this.panelCables.PerformLayout();
            this.AlsavexTableLayoutPanel.ResumeLayout(false);
            this.AlsavexTableLayoutPanel.PerformLayout();
            ((ISupportInitialize)this.imBoxInfo).EndInit();
            this.tableLayoutPanelLosses.ResumeLayout(false);
            this.tableLayoutPanelLosses.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
