/*
 * A WinForms page where the user picks the PV system type, switches between 3D and conventional
 * planning, chooses the meteo location and reviews the AC grid values. RegisterWorkflowController
 * must run before LoadPage, which applies the feature layout and colors. LoadPage then reads the
 * project's meteo model and system type info into fields, fills the labels, builds the filtered
 * type list and creates a fast-selection presenter wired to this page's callbacks. User actions on
 * the combo, the 3D checkbox, the location selection, the MeteoSyn dialog and the parameter form
 * write into the project model held by ProjectController and refresh the labels. Most of these
 * paths also ask ErrorController to collect and send errors. Two guard flags stop re-entry while
 * the type list is rebound and while the MeteoSyn dialog is open.
 */
namespace BravoMex.PV.Desktop.WinForms
{
    using QuareTix.Common;
    using QuareTix.Common.Forms;
    using QuareTix.Common.Forms.Helper;
    using QuareTix.MeteoSyn.Api;
    using QuareTix.PV.Main;
    using QuareTix.PV.Main.ErrorHandling;
    using QuareTix.PV.Main.Infrastructure;
    using QuareTix.PV.Main.Meteo;
    using QuareTix.PV.Main.Project;
    using QuareTix.PV.Main.Visual3D;
    using QuareTix.PV.Main.WorkflowManager;
    using BravoMex.Infrastructure.Resources.Properties;
    using BravoMex.PV.Main;
    using BravoMex.PV.Main._oldStructure;
    using BravoMex.PV.Main.ProgramManagement;
    using BravoMex.PV.Models;
    using BravoMex.PV.Models.Enums;
    using BravoMex.PV.Tools;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// ucSystem: Page to edit the system type, the planning mode, the location and the AC grid.
    /// </summary>
    public class ucSystem : Page
    {
        #region Fields

        /// <summary>
        /// True while EnableDisableSimualtionsParameterMenu replaces the combo's DataSource;
        /// cboProjectType_SelectedIndexChanged returns at once while it is set, so rebinding never
        /// writes a type into the project.
        /// </summary>
        private bool isSystemTypeListUpdating;
        /// <summary>
        /// Re-entry guard for SetLatestMeteoFile: a second call while the dialog is open returns
        /// Guid.Empty without opening another dialog.
        /// </summary>
        private bool isSetLatestMeteoFileActive;
        /// <summary>
        /// The project's meteo model, taken from ProjectController.ProjectModel in
        /// IsActivatePageData; it is null until the page has been loaded, and every meteo fill and
        /// change method reads it.
        /// </summary>
        private MeteoModel meteoModel;
        /// <summary>
        /// Created in IsActivatePageData; ChangeMeteoFile tells it which location to show,
        /// including the fallback to the current file.
        /// </summary>
        private MeteoFastSelectionPresenter fastSelMeteo;
        /// <summary>
        /// The project's system type info, read at load; ChangeTo3D compares its Has3D with the
        /// requested mode, and the combo handler writes the chosen type into its
        /// Data.CurrentSystemType.
        /// </summary>
        private SystemTypeInfo currentSystemType;
        /// <summary>
        /// The combo's current list, holding either only the 3D types or only the non-3D types;
        /// UpdateProjektTypeImage also searches it for a fallback image.
        /// </summary>
        private List<SystemType> systemTypes;
        /// <summary>
        /// Set only by RegisterWorkflowController. SelectProjektTypeViewAndImage does nothing while
        /// it is null, and EnableDisableSimualtionsParameterMenu reads its ProjectTypeList
        /// directly, so LoadPage needs it registered.
        /// </summary>
        private IWorkflowController iWorkFlowContr;
        /// <summary>
        /// The last location picked in the fast selection, handed to the MeteoSyn dialog as its
        /// start location; it stays null until a location has been selected.
        /// </summary>
        private Location location;

        /// <summary>
        /// Holds designer components such as the binding source, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolStripButton btnNew;
        private ToolStripButton btnCopy;
        private ToolStripButton btnDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnCheckValues;
        private AlsavexPictureBox pbGrid;
        /// <summary>
        /// Its DisplayMember is Name and its ValueMember is Id, so SelectedValue takes a system
        /// type Id and the list shows type names.
        /// </summary>
        private ComboBox cboProjectType;
        private TableLayoutPanel systemPageTableLayoutPanel;
        private Label lbl_VoltageInfoValue;
        private Label lbl_TimeZoneValue;
        private Label lbl_LongitudeTextValue;
        private Label lbl_LatitudeTextValue;
        private Label lbl_TimeZoneInfo;
        private Label lbl_LongitudeText;
        private Label lbl_LatitudeText;
        private Button btnInput;
        private Label lbl_PhasesValue;
        private Label lbl_LeistungsfaktorValue;
        private Label lbl_AbregelungIS;
        private Label lbl_VoltageInfo;
        private Label lbl_CountPhaseInfo;
        private Label lbl_AbregelungS;
        private AlsavexGroupBox grpBoxGrid;
        private AlsavexGroupBox groupBoxLocation;
        private AlsavexGroupBox groupBoxType;
        private Label lbl_Leistungsfaktor;
        private Label lbl_GlobalSumValue;
        private Label lbl_GlobalSum;
        private Label lbl_AverageTempValue;
        private Label lbl_AverageTempInfo;
        private Label lbl_DataPeriodValue;
        private Label lbl_DataPeriodInfo;
        private TableLayoutPanel locationTableLayoutPanel;
        private LinkLabel lblSimulationsparameter;
        private TableLayoutPanel gridTableLayoutPanel;
        private Panel pnlTop;
        private AlsavexGroupBox chkModusGroupBox;
        private TableLayoutPanel modusTableLayoutPanel;
        private PictureBox pb3D;
        private CheckBox chkIsPlanning3D;
        private Panel pnlMeteoFastSelection;
        private Panel pnl3DTop;
        private Label lbl_Resolution;
        private Label lbl_ResolutionInfo;
        /// <summary>
        /// Typed to SystemType; it is the combo's data source only until
        /// EnableDisableSimualtionsParameterMenu replaces DataSource with the filtered list.
        /// </summary>
        private BindingSource systemTypeBindingSource;
        private TableLayoutPanel typeTableLayoutPanel;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// The list is created before InitializeComponent so it is never null when events fire
        /// during designer setup.
        /// </summary>
        public ucSystem(string caption)
            : base(caption)
        {
            this.systemTypes = new List<SystemType>();
            this.InitializeComponent();
            this.InitializePage();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Replaces the designer's default captions with localized resource texts. Must run after
        /// InitializeComponent, which sets the fixed English texts.
        /// </summary>
        private void InitializePage()
        {
            this.btnInput.Text = Resources.RS_Eingeben;
            this.chkIsPlanning3D.Text = Resources.RS_3DPlanungVerwenden;
            (this.groupBoxType as System.Windows.Forms.Control).Text = Resources.RS_Anlagenart;
            (this.groupBoxLocation as System.Windows.Forms.Control).Text = Resources.RS_Standort;
            (this.grpBoxGrid as System.Windows.Forms.Control).Text = Resources.RS_AC_Netz;
            this.lbl_GlobalSum.Text = Resources.RS_JahressummeDerGlobalstrahlung;
            this.lbl_ResolutionInfo.Text = Resources.RS_Aufloesung;
            this.lbl_CountPhaseInfo.Text = Resources.RS_AnzahlPhasen;
            this.lbl_VoltageInfo.Text = Resources.RS_Spannung_N_L1;
            this.lbl_LatitudeText.Text = Resources.RS_Breitengrad;
            this.lbl_LongitudeText.Text = Resources.RS_Laengengrad;
            this.lbl_DataPeriodInfo.Text = Resources.RS_Zeitraum;
            this.lbl_TimeZoneInfo.Text = Resources.RS_Zeitzone;
            this.lbl_AverageTempInfo.Text = Resources.RS_JahresmittelDerTemperatur;
            this.lblSimulationsparameter.Text = Resources.RS_Simulationsparameter;
            // The toolbar buttons get only localized tooltips, because their DisplayStyle is Image
            // and their Text is never shown.
            this.btnNew.ToolTipText = Resources.RS_Neu;
            this.btnCopy.ToolTipText = Resources.RS_Kopieren;
            this.btnDelete.ToolTipText = Resources.RS_Loeschen;
            this.btnCheckValues.ToolTipText = Resources.RS_WertePruefen;
            (this.chkModusGroupBox as System.Windows.Forms.Control).Text = Resources.RS_Planungsart;
        }

        /// <summary>
        /// Registers the controller for workflow operations.
        /// IMPORTANT: Needs to be called for every opened page before loading any
        ///            page data to make sure a unique controller is registered!
        ///            That controller is kept for every page in a persistent manner.
        /// </summary>
        /// <param name="iWorkFlowContr">IMPORTANT: Controller is kept for every page in a persistent manner.</param>
        public void RegisterWorkflowController(IWorkflowController iWorkFlowContr)
        {
            // Replaces any controller registered earlier; LoadPage and the type handlers use
            // whichever was stored last.
            this.iWorkFlowContr = iWorkFlowContr;
        }

        /// <summary>
        /// IMPORTANT: Needs to be called once per page before loading any page data to make sure
        ///            the persistent controller is registered!
        /// </summary>
        public override void LoadPage()
        {
            // Order matters. The layout and colors are applied first. The data load then reads the
            // registered workflow controller, so RegisterWorkflowController must already have been
            // called.
            base.LoadPage();

            this.IsActivatePageSpecific();

            this.IsActivatePageData();
        }

        /// <summary>
        /// Gives a project with no module area one default area: default losses and degradation, the
        /// default PV module, and an inverter configuration tied to that area's id. The inverter is added last
        /// because it refers to the area id just created. If an area already exists, nothing
        /// happens.
        /// </summary>
        private static void Add3DAreaIfEmpty()
        {
            var thisProject = ProjectController.ProjectModel;
            ModuleAreaList moduleAreaList = thisProject.PvGeneratorModel.Data.ModuleAreaList;
            if (!moduleAreaList.Any())
            {
                // NewArea returns the new area's id. The lookup below and the inverter
                // configuration both use it, so they refer to the same area.
                var id = moduleAreaList.NewArea();
                ModuleAreaModel moduleArea = moduleAreaList.Area(id);
                // The INI defaults for losses and degradation are written into the new area's own
                // models.
                ProgramManagement.Ini.VerlustePV.CopyTo(moduleArea.Data.PvModuleLossesModel);
                ProgramManagement.Ini.PvModuleDegradation.CopyTo(moduleArea.Data.PvModuleDegradationModel);
                // The default PV module entry from the product database becomes the new area's
                // module.
                moduleArea.Data.PvModuleModel.Data = ProjectController.GetDefaultDatabaseEntry<ProductsPVModule>();
                AllInverterController.New(thisProject.AllInverterModel.Data.Verschaltungen, thisProject.PvGeneratorModel.Data.ModuleAreaList, id, ProjectController.GetDefaultDatabaseEntry<ProductsPVInverter>());
            }
        }

        /// <summary>
        /// Opens the parameter form at the AC grid options. ShowFormParameter refreshes the meteo,
        /// grid and status labels only when the form closes with OK.
        /// </summary>
        private void btnInput_Click(object sender, System.EventArgs e)
        {
            this.ShowFormParameter(OptionsGroup.Inst.AcNetz);
        }

        /// <summary>
        /// Returns the planning mode the checkbox should end up in. This is val, or !val when the
        /// user declines the 3D switch. If the mode does not change, it returns at once without a
        /// prompt.
        /// </summary>
        private bool ChangeTo3D(bool val)
        {
            // Starts as the requested value; only a declined prompt changes it.
            bool returnValue = val;

            // Planungsart unverändert -> nichts tun
            if (this.currentSystemType.Has3D == val)
            {
                return returnValue;
            }

            // Runs when the current system type already has 3D and the requested mode differs. An
            // empty 3D project gets a default area. The cached shadow-free model string is cleared
            // so the 3D simulation is recomputed.
            if (this.currentSystemType.Has3D)
            {
                // Neues Projekt, dann Default Bereich erstellen
                if (ProjectController.ProjectModel.ProjectIs3DAndPvGeneratorIsEmpty)
                {
                    // Add3DAreaIfEmpty checks the area list again itself, so an existing area is
                    // never replaced.
                    Add3DAreaIfEmpty();
                }

                // Da die 3D Anlage sich noch geändert haben kann, muss die 3D-Simulation neu berechnet werden
                ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelStringWithoutShadow = string.Empty;
            }

            // Switching to 3D discards the existing planning, so the user must confirm. Answering
            // No returns the opposite of val, which makes the caller reset the checkbox. Yes
            // imports the 3D scene and checks it.
            if (!this.currentSystemType.Has3D)
            {
                // Example: the current type is non-3D and val is true. Answering No returns false,
                // so the click handler sees oldValue true differ from false and unchecks the box.
                if (MessageBox.Show(Resources.RS_PlanungVerwerfenZu3DWechseln, Resources.RS_Warnung, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    returnValue = !val;
                }
                else
                {
                    // Yes imports the 3D scene. The system type is not changed here; the caller
                    // rebuilds the filtered list and writes the new selection afterwards.
                    var visual3DXmlReader = new Visual3DXmlReader();
                    visual3DXmlReader.Read3DAndImportToPVSOLAndThenCheck();
                }
            }

            // When the current type already has 3D, no prompt is shown, so the result always
            // equals val on that path.
            return returnValue;
        }

        /// <summary>
        /// Selection changes caused by rebinding the list are ignored while
        /// isSystemTypeListUpdating is set.
        /// </summary>
        private void cboProjectType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.isSystemTypeListUpdating)
            {
                return;
            }

            // Each user pick writes the type into the project and refreshes reachability, image,
            // consumption, feed-in settings, grid labels and status.
            this.SelectProjektTypeViewAndImage();
        }

        /// <summary>
        /// Only clicks made while the checkbox has focus are handled. If ChangeTo3D reports a
        /// different value, the checkbox is reset and the method exits before the type list and
        /// image are rebuilt.
        /// </summary>
        private void chkIsPlanning3D_Click(object sender, System.EventArgs e)
        {
            if (!(sender as Control).Focused)
            {
                return;
            }

            // The wait cursor is reset before each of the two returns below.
            this.iMainPresenter.SetCursorWaiting();
            // Click is raised after the CheckBox has toggled Checked, so oldValue already holds
            // the mode the user asked for, not the previous one.
            bool oldValue = this.chkIsPlanning3D.Checked;
            bool newValue = this.ChangeTo3D(this.chkIsPlanning3D.Checked);
            if (oldValue != newValue)
            {
                // Setting Checked in code raises CheckedChanged but not Click, so this handler is
                // not entered again.
                this.chkIsPlanning3D.Checked = newValue;
                this.iMainPresenter.SetCursorDefault();
                return;
            }

            // Rebuilds the list for the mode now shown, so a checked box gives the 3D types.
            this.EnableDisableSimualtionsParameterMenu(this.chkIsPlanning3D.Checked);
            // After rebinding, the selected entry may be a different type from before; this call
            // writes it into the project.
            this.SelectProjektTypeViewAndImage();
            this.iMainPresenter.SetCursorDefault();
        }

        /// <summary>
        /// Rebuilds the combo box with only the 3D types (Id contains Literals.Mod3D,
        /// case-insensitive) or only the non-3D types. The guard flag stops SelectedIndexChanged
        /// from writing a half-bound selection into the project while DataSource is replaced.
        /// </summary>
        private void EnableDisableSimualtionsParameterMenu(bool isSimulationsParameterMenu)
        {
            // Set before DataSource changes, because setting DataSource can raise
            // SelectedIndexChanged.
            this.isSystemTypeListUpdating = true;

            if (isSimulationsParameterMenu)
            {
                // ToUpper uses the current culture on the Id text before it is searched for
                // Literals.Mod3D.
                this.systemTypes = this.iWorkFlowContr.ProjectTypeList.ProjectTypes
                    .Where(c => c.Id.ToString().ToUpper().Contains(Literals.Mod3D))
                    .Select(c => c).ToList();
            }
            else
            {
                // The same test, negated, is used here, so each project type lands in exactly one
                // of the two lists.
                this.systemTypes = this.iWorkFlowContr.ProjectTypeList.ProjectTypes
                    .Where(c => !c.Id.ToString().ToUpper().Contains(Literals.Mod3D))
                    .Select(c => c).ToList();
            }

            // The old index is read before rebinding because setting DataSource resets the
            // selection.
            int sel = this.cboProjectType.SelectedIndex;
            // Replacing the DataSource rebinds the combo to the new list while the guard flag
            // keeps the handler from writing to the project.
            this.cboProjectType.DataSource = this.systemTypes;

            // The project's type is looked up with SystemTypeEqualityComparer instead of by
            // reference, because the project may hold a different instance from the list entry.
            var comparer = new SystemTypeEqualityComparer();
            var selectedSystemType = this.currentSystemType.Data.CurrentSystemType;
            // The project's type is kept if it is in the new list. Otherwise the previous index is
            // restored (limited to the last entry), which may point to a different type in the filtered list.
            if (this.systemTypes.Contains(selectedSystemType, comparer))
            {
                // SelectedValue works by Id because the designer sets ValueMember to "Id".
                this.cboProjectType.SelectedValue = selectedSystemType.Id;
            }
            else
            {
                // Example: old index 5 and a filtered list of 3 gives index 2. An empty list gives
                // Min(5, -1) = -1, which clears the selection.
                this.cboProjectType.SelectedIndex = System.Math.Min(sel, this.systemTypes.Count - 1);
            }

            // Cleared only here, so nothing set above reaches the project. Callers that need the
            // selection written call SelectProjektTypeViewAndImage themselves.
            this.isSystemTypeListUpdating = false;
        }

        /// <summary>
        /// Applies the feature-dependent layout and the colors of the page.
        /// </summary>
        private void IsActivatePageSpecific()
        {
            // Without the 3D feature, the planning-mode row is hidden and collapsed to height 0.
            // 77 matches that row's height in the designer layout.
            this.chkModusGroupBox.Visible = ProgramManagement.Features.With3d;

            // The row is looked up at run time; the designer places the planning-mode group box in
            // row 3.
            int modulRow = this.systemPageTableLayoutPanel.GetRow(this.chkModusGroupBox);

            this.systemPageTableLayoutPanel.RowStyles[modulRow].Height =
                (ProgramManagement.Features.With3d) ? 77 : 0;

            // The thin separator panels above the location and grid values take the toolbar color.
            this.pnl3DTop.BackColor = ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars;
            this.pnlTop.BackColor = ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars;
            this.pbGrid.BorderStyle = AlsavexPictureBox.BorderStyles.BAR;
            // The grid button's icon is set in code; the designer gives it none.
            this.btnInput.Image = Infrastructure.Resources.Properties.Images.netz_strommast;
        }

        /// <summary>
        /// Opens the parameter form with the meteo simulation options.
        /// </summary>
        private void lblSimulationsparameter_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Uses the same OK-only refresh as the AC grid button.
            this.ShowFormParameter(OptionsGroup.Inst.SimulationMeteo);
        }

        /// <summary>
        /// Setzt das neueste aus MeteoSyn heruntergeladene Klimafile.
        /// </summary>
        private System.Guid SetLatestMeteoFile()
        {
            // Every path of this method returns Guid.Empty, so a blocked call looks the same to
            // the caller as a finished one.
            if (this.isSetLatestMeteoFileActive)
            {
                return System.Guid.Empty;
            }

            this.isSetLatestMeteoFileActive = true;
            try
            {
                this.iMainPresenter.SetCursorWaiting();
                // Tag holds the page's help id. During the dialog it is set to 99999, and the
                // SetHelpId registration can overwrite it. It is restored from the saved string
                // afterwards.
                string language = this.Tag.ToString();

                // While the dialog runs, SetHelpId events write their id into Tag.
                DomainEvents.Register<SetHelpId>(id => this.Tag = id.Id);
                this.Tag = 99999;
                string meteoFilepath = null;
                // Passes this.location, which is null until the fast selection has picked a
                // location.
                bool result = new MeteoSynPresenter().ShowMeteoSyn(this.location, out meteoFilepath);
                // Restores the saved Tag text after the dialog closes, whatever SetHelpId wrote
                // meanwhile.
                this.Tag = language;

                // A successful selection changes the meteo file and records the location (country
                // and name) in statistics. A failed selection shows the not-found text in the
                // latitude label.
                if (result)
                {
                    // ChangeMeteoFile may show the country prompt. The statistics line below reads
                    // the country and name after the change, so it reports the new location.
                    this.ChangeMeteoFile(meteoFilepath);
                    // Example: country "DE" and name "Berlin" give the path ending in
                    // "select?DE,Berlin".
                    new StatisticsTracker().TrackView("/pv/simulation/meteodatenjahr/select?" + this.meteoModel.Data.ClimateLocationModel.Data.Country + "," + this.meteoModel.Data.ClimateLocationModel.Data.Name);
                }
                else
                {
                    // Only the latitude value shows the not-found text; the other location labels
                    // keep their previous values.
                    this.lbl_LatitudeTextValue.Text = Infrastructure.Resources.Properties.Resources.RS_KlimadatenKonntenNichtGefundenWerden;
                }
            }
            finally
            {
                this.iMainPresenter.SetCursorDefault();
            }

            // Clears earlier meteo errors and resends the error list only after the cursor has
            // been reset.
            SerializationError.Instance.ResetMeteoFehler();
            ErrorController.Instance.CollectErrorsAndSend();

            // Cleared only after the error list has been sent, so a call made during that step is
            // still blocked.
            this.isSetLatestMeteoFileActive = false;

            // The chosen file reaches the project through ChangeMeteoFile, not through this return
            // value.
            return System.Guid.Empty;
        }

        /// <summary>
        /// Does nothing until the combo box has a selection and a workflow controller is
        /// registered. This also covers calls made during startup binding.
        /// </summary>
        private void SelectProjektTypeViewAndImage()
        {
            // Covers the moment DataSource is replaced and the combo has no item yet.
            if (this.cboProjectType.SelectedItem == null)
            {
                return;
            }

            if (this.iWorkFlowContr == null)
            {
                return;
            }

            // The `as` cast yields null for an item that is not a SystemType; the value is stored
            // as it is.
            var sysType = this.cboProjectType.SelectedItem as SystemType;
            // currentSystemType is the object read from ProjectModel.SystemTypeInfo at load, so
            // the ID stored below is read from the info this line has just updated.
            this.currentSystemType.Data.CurrentSystemType = sysType;

            // The chosen type is stored as the start type unless the INI fixes the start project
            // type.
            if (!ProgramManagement.Ini.ProjectTypeOnProgramStart.LoadFixProjectType)
            {
                ProgramManagement.Ini.ProjectTypeOnProgramStart.SystemTypeId = ProjectController.ProjectModel.SystemTypeInfo.ID;
            }

            // Page reachability is updated first, because the pages that follow depend on the new
            // system type.
            this.iWorkFlowContr.UpdatePagesReachability();

            // The image lookup searches systemTypes, which holds the new type because it came from
            // the combo.
            this.UpdateProjektTypeImage();
            // Consumption is cleared for off-grid types before the feed-in settings and grid
            // labels are refreshed.
            this.ConsumptionModus();

            // Set Selection for New System Type 
            ProjectController.PMC.SetEinspeiseKonzeptAndLastabwurfAndWPTarif((Einspeisekonzept)ProgramManagement.Ini.Results.FeedInModel);

            // Update AC grid information according to new Systemtype
            this.FillGridData();

            // Status and error list are refreshed last, after every project change above.
            this.UpdateStatusPanel();
            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// Off grid: Reset consumption
        /// </summary>
        private void ConsumptionModus()
        {
            // Only off-grid types clear the net-metering consumption of every group. Both change
            // flags are set so the sums are recomputed.
            if (ProjectController.ProjectModel.SystemTypeInfo.HasOffGrid)
            {
                foreach (var consGroup in ProjectController.ProjectModel.ConsumptionModel.Data.ConsumptionGroups)
                {
                    // On-grid types leave consumption untouched; only the net-metering part is
                    // cleared, not the groups themselves.
                    consGroup.Data.NetMeteringVerbrauch.Clear();

                    consGroup.HasChanged = true;
                    consGroup.SumHasChanged = true;
                }
            }
        }

        /// <summary>
        /// Speichert die gewählte Meteo-Id in der INI.
        /// </summary>
        private void SetLatestMeteoFile_ValueChanged(System.Guid value)
        {
            // Saves the INI at once, so the last meteo id survives a restart.
            ProgramManagement.Ini.Meteo.MeteoId = value.ToString();
            // Save runs on every value change reported by the fast selection.
            ProgramManagement.Ini.Save();
        }

        /// <summary>
        /// Refreshes the AC grid labels from the project model. The power factor is rounded to two
        /// decimals in the current culture, for example 0.9512 becomes "0.95", or "0,95" with a
        /// German locale.
        /// </summary>
        private void FillGridData()
        {
            (this.grpBoxGrid as System.Windows.Forms.Control).Text = Resources.RS_AC_Netz;
            // Reads the grid from the project, not from page fields, so it works as soon as
            // ProjectController holds a project.
            AcGridModel acGridModel = ProjectController.ProjectModel.AcGridModel;
            this.lbl_VoltageInfoValue.Text = acGridModel.Data.NetzSpannung.ValueAndUnit;
            this.lbl_PhasesValue.Text = acGridModel.TextPhasen();
            this.lbl_LeistungsfaktorValue.Text = (acGridModel.Data.Verschiebefaktor.Value.Round(2)).ToString(CultureInfo.CurrentCulture);

            // The feed-in limit is shown only for on-grid types. Its text is updated only then, so
            // off-grid types keep the old text but hidden.
            if (ProjectController.ProjectModel.SystemTypeInfo.HasOnGrid)
            {
                this.lbl_AbregelungS.Text = Resources.RS_EinspeiseAbregelung;
                this.lbl_AbregelungIS.Text = acGridModel.TextAbregelung();
            }

            // Visibility is set on every call, so switching back from an off-grid to an on-grid
            // type shows the labels with freshly set text.
            this.lbl_AbregelungS.Visible = ProjectController.ProjectModel.SystemTypeInfo.HasOnGrid;
            this.lbl_AbregelungIS.Visible = ProjectController.ProjectModel.SystemTypeInfo.HasOnGrid;
        }

        /// <summary>
        /// Befüllt die Information rund um das Wetter.
        /// </summary>
        private void FillMeteoData()
        {
            // Needs meteoModel, so it can run only after IsActivatePageData. All values come from
            // the climate location data already loaded.
            var locationModel = this.meteoModel.Data.ClimateLocationModel;

            this.lbl_LatitudeTextValue.Text = locationModel.LatitudeText();
            this.lbl_LongitudeTextValue.Text = locationModel.LongitudeText();
            this.lbl_TimeZoneValue.Text = locationModel.TimeZoneStringWithUTC;
            // Irradiation, temperature and period are shown as the strings the model provides,
            // with no formatting here.
            this.lbl_GlobalSumValue.Text = locationModel.Data.IrradiationPerYear;
            this.lbl_AverageTempValue.Text = locationModel.Data.TemperatureAveragePerYear;
            this.lbl_DataPeriodValue.Text = locationModel.Data.DataPeriod;

            // Irradiance is shown as minute values when the meteo data has one-minute resolution,
            // otherwise as hourly.
            this.lbl_Resolution.Text = (this.meteoModel.Data.IsIrradianceInOneMinuteResolution) ?
                                           Resources.RS_minütlich : Resources.RS_stündlich;
        }

        /// <summary>
        /// Ändert das Wetterfile an der View und am ProjectModel.
        /// </summary>
        /// <param name="meteoFile">Path to meteofile to change to</param>
        private void ChangeMeteoFile(string meteoFile)
        {
            // Selecting the current file again is a no-op, so the country prompt does not appear a
            // second time.
            if (this.meteoModel.GetMeteoFile == meteoFile)
            {
                return;
            }

            // If the fast selection rejects the new file, it falls back to the current project
            // file.
            try
            {
                // Moves the fast selection to the new file. This runs even when the path is null
                // and the project ends up unchanged.
                this.fastSelMeteo.SelectLocation(meteoFile);
            }
            catch
            {
                this.fastSelMeteo.SelectLocation(this.meteoModel.GetMeteoFile);
            }

            // The old country must be read before SetMeteoFile replaces the location data.
            // Otherwise a country change could not be detected.
            string oldCountry = this.meteoModel.Data.ClimateLocationModel.Data.Country;

            // A null path stops here, after the fast selection was updated but before the project
            // is changed.
            if (meteoFile == null)
            {
                return;
            }

            // After this call the location data in meteoModel is the new file's, so FillMeteoData
            // shows it and the country can be compared.
            new SetMeteoFileService().SetMeteoFile(this.meteoModel, meteoFile, ProgramManagement.Paths.PrjTempDir);

            this.FillMeteoData();
            // A new country offers to reset the economic and cable settings. Tariff and AC grid
            // defaults are mentioned only if that country provides them. The grid labels are
            // refilled only if the user accepts.
            if (oldCountry != this.meteoModel.Data.ClimateLocationModel.Data.Country)
            {
                // Created only when the country changes, because it is needed only for the prompt
                // and the reload.
                var regionalSettings = new RegionalSettings();

                var sb = new StringBuilder();
                // The message is the intro line, a blank line, the two reset lines, and the
                // defaults line only when CountryHasTariffsOrAcSettings is true.
                sb.AppendLine(Resources.RS_SollenFuerDasAusgewaehlteLandAutomatischAnpassungenImProjektVorgenommenWerden).AppendLine();
                sb.AppendLine(Resources.RS_AlleParameterZurWirtschaftlichkeitWerdenZurueckgesetzt);
                sb.AppendLine(Resources.RS_AlleKabeleinstellungenWerdenZurueckgesetzt);
                if (regionalSettings.CountryHasTariffsOrAcSettings(this.meteoModel.Data.ClimateLocationModel.Data.Country))
                {
                    sb.AppendLine(Resources.RS_EsWerdenStandardwerteFuerDasAcNetzUndTarifeDesGewaehltenLandesGeladen);
                }

                if (AlsavexMessageBox.Show(sb.ToString(), Resources.RS_Warnung, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Yes loads the new country's settings; No keeps the new meteo file but leaves
                    // the economic, cable and grid settings as they were.
                    regionalSettings.Load(this.meteoModel.Data.ClimateLocationModel.Data.Country, false);
                    this.FillGridData();
                }
            }

            // Errors and status are refreshed whether or not the country prompt appeared.
            ErrorController.Instance.CollectErrorsAndSend();
            this.UpdateStatusPanel();
        }

        /// <summary>
        /// Show the parameter form
        /// </summary>
        private void ShowFormParameter(Option options)
        {
            // Page values are refreshed only when the form closes with OK. Cancel leaves the
            // labels unchanged.
            var formParameter = new FormParameter(options);
            // ShowDialog blocks until the form closes, so the refresh below sees the values the
            // form saved.
            if (DialogResult.OK == formParameter.ShowDialog())
            {
                this.FillMeteoData();
                this.FillGridData();
                this.UpdateStatusPanel();
            }
        }

        /// <summary>
        /// A system type that has no image takes the image of the list entry with the same Id. That
        /// image is cached on the type.
        /// </summary>
        private void UpdateProjektTypeImage()
        {
            // Matching is by Id only. The found image is stored on the project's type, so later
            // calls skip the lookup.
            if (this.currentSystemType.Data.CurrentSystemType.SystemImage == null)
            {
                this.currentSystemType.Data.CurrentSystemType.SystemImage =
                    this.systemTypes.FirstOrDefault(
                        c => c.Id == this.currentSystemType.Data.CurrentSystemType.Id).SystemImage;
            }

            // Shows the image of the type now held in the project, not of the combo's entry.
            this.pbGrid.ImageWithoutDisposal = this.currentSystemType.Data.CurrentSystemType.SystemImage;
        }

        /// <summary>
        /// meteoModel and currentSystemType must be set first, because every fill method below
        /// reads them. The type list is built for the project's current planning mode before the
        /// image lookup, which searches that list.
        /// </summary>
        private void IsActivatePageData()
        {
            this.meteoModel = ProjectController.ProjectModel.MeteoModel;
            this.currentSystemType = ProjectController.ProjectModel.SystemTypeInfo;
            // Setting Checked here does not raise Click, so ChangeTo3D does not run at load.
            this.chkIsPlanning3D.Checked = this.currentSystemType.Has3D;

            // Grid labels are filled before the list is built, because neither depends on the
            // other.
            this.FillGridData();
            // Builds the list for the project's current mode; the guard flag inside keeps this
            // rebinding from writing back into the project.
            this.EnableDisableSimualtionsParameterMenu(this.currentSystemType.Has3D);
            this.UpdateProjektTypeImage();
            this.FillMeteoData();
            // The location group caption is bound to the Value of GetMeteoValueForGui, so after
            // this it follows that value instead of the text set in InitializePage.
            this.SetOrResetDataBinding(
                this.groupBoxLocation,
                new Binding(nameof(Control.Text), this.meteoModel.GetMeteoValueForGui,
                nameof(ValueForGui<string>.Value)));

            // The simulation-parameter link is shown only when the meteo-parameter feature is on.
            this.lblSimulationsparameter.Visible = ProgramManagement.Features.WithMeteoParameter;
            var presenter = new ViewLoader.PVDBViewLoader();

            // The fast-selection presenter is given this page's callbacks for picking a file,
            // changing the location and saving the id. It starts on the project's current meteo
            // file.
            this.fastSelMeteo =
                presenter.MeteoFastSelection(
                    this.pnlMeteoFastSelection,
                    this.SetLatestMeteoFile,
                    location_SelectionChanged,
                    this.SetLatestMeteoFile_ValueChanged,
                    this.meteoModel.GetMeteoFile);

            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// A null selection is ignored. The location is kept for the next MeteoSyn dialog before
        /// the file is changed.
        /// </summary>
        private void location_SelectionChanged(Location selectedLocation)
        {
            if (selectedLocation == null)
            {
                return;
            }

            // Stored before the file changes, so a later SetLatestMeteoFile opens MeteoSyn at this
            // location.
            this.location = selectedLocation;
            // A null FileName only moves the fast selection; ChangeMeteoFile then returns before
            // the project is changed.
            this.ChangeMeteoFile(selectedLocation.FileName);

            // SerializationError: Fehler von letzer Location Suche zurücksetzen (Wetter)
            SerializationError.Instance.ResetMeteoFehler();
            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// Above 600 px of height, the type row is fixed at 250 and the last row takes the rest. At
        /// 600 or less, the last row shrinks to 10 and the type row takes the remaining space.
        /// </summary>
        private void SystemPage_Resize(object sender, System.EventArgs e)
        {
            // The handler is attached to the table panel's Resize but tests the page height. The
            // group box sits in row 2, and RowCount is 6, so the last row is index 5.
            int systemGridArea = this.systemPageTableLayoutPanel.GetRow(this.groupBoxType);

            // Hide/show ImageArea by changing the ImageAreaTableRow to be full visible
            if (this.Size.Height > 600)
            {
                // Example: at a height of 700 the type row is fixed at 250 px; at 500 the last row
                // becomes 10 px and the type row takes the remaining space.
                this.systemPageTableLayoutPanel.RowStyles[this.systemPageTableLayoutPanel.RowCount - 1].SizeType = SizeType.Percent;
                this.systemPageTableLayoutPanel.RowStyles[systemGridArea].SizeType = SizeType.Absolute;
                this.systemPageTableLayoutPanel.RowStyles[systemGridArea].Height = 250;
            }
            else
            {
                this.systemPageTableLayoutPanel.RowStyles[this.systemPageTableLayoutPanel.RowCount - 1].SizeType = SizeType.Absolute;
                this.systemPageTableLayoutPanel.RowStyles[this.systemPageTableLayoutPanel.RowCount - 1].Height = 10;
                this.systemPageTableLayoutPanel.RowStyles[systemGridArea].SizeType = SizeType.Percent;
            }
        }

        /// <summary>
        /// components holds only non-control designer parts such as the binding source; child
        /// controls are disposed by the base Control through its Controls collection.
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
        /// Builds the control tree. A 5-column, 6-row table holds the type group in row 2, the
        /// planning mode in row 3 at 77 px (the height IsActivatePageSpecific restores), and
        /// location and grid side by side in row 4. Tag starts as "SystemPage", the string
        /// SetLatestMeteoFile saves and restores.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSystem));
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.pbGrid = new AlsavexPictureBox();
            this.cboProjectType = new ComboBox();
            this.systemTypeBindingSource = new BindingSource(this.components);
            this.btnNew = new ToolStripButton();
            this.btnCopy = new ToolStripButton();
            this.btnDelete = new ToolStripButton();
            this.btnCheckValues = new ToolStripButton();
            this.systemPageTableLayoutPanel = new TableLayoutPanel();
            this.chkModusGroupBox = new AlsavexGroupBox();
            this.modusTableLayoutPanel = new TableLayoutPanel();
            this.chkIsPlanning3D = new CheckBox();
            this.pb3D = new PictureBox();
            this.groupBoxType = new AlsavexGroupBox();
            this.typeTableLayoutPanel = new TableLayoutPanel();
            this.groupBoxLocation = new AlsavexGroupBox();
            this.locationTableLayoutPanel = new TableLayoutPanel();
            this.pnl3DTop = new Panel();
            this.lbl_LatitudeText = new Label();
            this.lbl_LatitudeTextValue = new Label();
            this.lbl_LongitudeText = new Label();
            this.lbl_LongitudeTextValue = new Label();
            this.lbl_TimeZoneInfo = new Label();
            this.lbl_TimeZoneValue = new Label();
            this.lbl_GlobalSum = new Label();
            this.lbl_GlobalSumValue = new Label();
            this.lbl_AverageTempInfo = new Label();
            this.lbl_AverageTempValue = new Label();
            this.lbl_DataPeriodInfo = new Label();
            this.lbl_DataPeriodValue = new Label();
            this.pnlMeteoFastSelection = new Panel();
            this.lbl_Resolution = new Label();
            this.lbl_ResolutionInfo = new Label();
            this.lblSimulationsparameter = new LinkLabel();
            this.grpBoxGrid = new AlsavexGroupBox();
            this.gridTableLayoutPanel = new TableLayoutPanel();
            this.pnlTop = new Panel();
            this.lbl_VoltageInfo = new Label();
            this.lbl_VoltageInfoValue = new Label();
            this.lbl_CountPhaseInfo = new Label();
            this.lbl_PhasesValue = new Label();
            this.lbl_Leistungsfaktor = new Label();
            this.lbl_LeistungsfaktorValue = new Label();
            this.lbl_AbregelungS = new Label();
            this.lbl_AbregelungIS = new Label();
            this.btnInput = new Button();
            ((System.ComponentModel.ISupportInitialize)this.pbGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.systemTypeBindingSource).BeginInit();
            this.systemPageTableLayoutPanel.SuspendLayout();
            this.chkModusGroupBox.SuspendLayout();
            this.modusTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pb3D).BeginInit();
            this.groupBoxType.SuspendLayout();
            this.typeTableLayoutPanel.SuspendLayout();
            this.groupBoxLocation.SuspendLayout();
            this.locationTableLayoutPanel.SuspendLayout();
            this.grpBoxGrid.SuspendLayout();
            this.gridTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();

            // toolStripSeparator1
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);

            // pbGrid
            this.pbGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pbGrid.DefaultImage = null;
            this.pbGrid.Image = null;
            this.pbGrid.ImeMode = ImeMode.NoControl;
            this.pbGrid.Location = new System.Drawing.Point(20, 43);
            this.pbGrid.Margin = new Padding(20, 3, 20, 3);
            this.pbGrid.Name = "pbGrid";
            this.pbGrid.Size = new System.Drawing.Size(683, 76);
            this.pbGrid.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbGrid.TabIndex = 1;
            this.pbGrid.TabStop = false;

            // cboProjectType
            this.cboProjectType.Anchor = AnchorStyles.Left;
            this.cboProjectType.DataSource = this.systemTypeBindingSource;
            this.cboProjectType.DisplayMember = "Name";
            this.cboProjectType.FormattingEnabled = true;
            this.cboProjectType.Location = new System.Drawing.Point(24, 9);
            this.cboProjectType.Margin = new Padding(24, 3, 3, 3);
            this.cboProjectType.Name = "cboProjectType";
            this.cboProjectType.Size = new System.Drawing.Size(500, 21);
            this.cboProjectType.TabIndex = 3;
            this.cboProjectType.ValueMember = "Id";
            this.cboProjectType.SelectedIndexChanged += new System.EventHandler(this.cboProjectType_SelectedIndexChanged);

            // systemTypeBindingSource
            this.systemTypeBindingSource.DataSource = typeof(SystemType);

            // btnNew
            this.btnNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnNew.Image = (Image)resources.GetObject("btnNew.Image");
            this.btnNew.ImageTransparentColor = Color.Magenta;
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(23, 20);
            this.btnNew.Text = "btnNew";
            this.btnNew.ToolTipText = "New";

            // btnCopy
            this.btnCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnCopy.Image = (Image)resources.GetObject("btnCopy.Image");
            this.btnCopy.ImageTransparentColor = Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(23, 20);
            this.btnCopy.Text = "btnCopy";
            this.btnCopy.ToolTipText = "Copy";

            // btnDelete
            this.btnDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnDelete.Image = (Image)resources.GetObject("btnDelete.Image");
            this.btnDelete.ImageTransparentColor = Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(23, 20);
            this.btnDelete.Text = "btnDelete";
            this.btnDelete.ToolTipText = "Delete";

            // btnCheckValues
            this.btnCheckValues.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnCheckValues.Image = (Image)resources.GetObject("btnCheckValues.Image");
            this.btnCheckValues.ImageTransparentColor = Color.Magenta;
            this.btnCheckValues.Name = "btnCheckValues";
            this.btnCheckValues.Size = new System.Drawing.Size(23, 20);
            this.btnCheckValues.Text = "btnCheckValues";
            this.btnCheckValues.ToolTipText = "Check values";

            // systemPageTableLayoutPanel
            this.systemPageTableLayoutPanel.ColumnCount = 5;
            this.systemPageTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.systemPageTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.systemPageTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.systemPageTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.systemPageTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.systemPageTableLayoutPanel.Controls.Add(this.chkModusGroupBox, 1, 3);
            this.systemPageTableLayoutPanel.Controls.Add(this.groupBoxType, 1, 2);
            this.systemPageTableLayoutPanel.Controls.Add(this.groupBoxLocation, 1, 4);
            this.systemPageTableLayoutPanel.Controls.Add(this.grpBoxGrid, 3, 4);
            this.systemPageTableLayoutPanel.Dock = DockStyle.Fill;
            this.systemPageTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.systemPageTableLayoutPanel.MinimumSize = new System.Drawing.Size(0, 400);
            this.systemPageTableLayoutPanel.Name = "systemPageTableLayoutPanel";
            this.systemPageTableLayoutPanel.RowCount = 6;
            this.systemPageTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.systemPageTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.systemPageTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.systemPageTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 77F));
            this.systemPageTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 238F));
            this.systemPageTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.systemPageTableLayoutPanel.Size = new System.Drawing.Size(755, 513);
            this.systemPageTableLayoutPanel.TabIndex = 1;
            this.systemPageTableLayoutPanel.Resize += new System.EventHandler(this.SystemPage_Resize);

            // chkModusGroupBox
            this.systemPageTableLayoutPanel.SetColumnSpan(this.chkModusGroupBox, 3);
            this.chkModusGroupBox.Controls.Add(this.modusTableLayoutPanel);
            this.chkModusGroupBox.Dock = DockStyle.Fill;
            this.chkModusGroupBox.Location = new System.Drawing.Point(13, 191);
            this.chkModusGroupBox.Name = "chkModusGroupBox";
            this.chkModusGroupBox.Padding = new Padding(3, 0, 3, 3);
            this.chkModusGroupBox.Size = new System.Drawing.Size(729, 71);
            this.chkModusGroupBox.TabIndex = 5;
            this.chkModusGroupBox.TabStop = false;
            (this.chkModusGroupBox as System.Windows.Forms.Control).Text = "Planning mode";

            // modusTableLayoutPanel
            this.modusTableLayoutPanel.ColumnCount = 3;
            this.modusTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.modusTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 51F));
            this.modusTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.modusTableLayoutPanel.Controls.Add(this.chkIsPlanning3D, 2, 0);
            this.modusTableLayoutPanel.Controls.Add(this.pb3D, 1, 0);
            this.modusTableLayoutPanel.Dock = DockStyle.Fill;
            this.modusTableLayoutPanel.Location = new System.Drawing.Point(3, 13);
            this.modusTableLayoutPanel.Name = "modusTableLayoutPanel";
            this.modusTableLayoutPanel.RowCount = 1;
            this.modusTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.modusTableLayoutPanel.Size = new System.Drawing.Size(723, 55);
            this.modusTableLayoutPanel.TabIndex = 5;

            // chkIsPlanning3D
            this.chkIsPlanning3D.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.chkIsPlanning3D.AutoSize = true;
            this.chkIsPlanning3D.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.chkIsPlanning3D.ImeMode = ImeMode.NoControl;
            this.chkIsPlanning3D.Location = new System.Drawing.Point(74, 3);
            this.chkIsPlanning3D.Name = "chkIsPlanning3D";
            this.chkIsPlanning3D.Size = new System.Drawing.Size(138, 49);
            this.chkIsPlanning3D.TabIndex = 2;
            this.chkIsPlanning3D.Text = "Use 3D planning";
            this.chkIsPlanning3D.UseVisualStyleBackColor = true;
            this.chkIsPlanning3D.Click += new System.EventHandler(this.chkIsPlanning3D_Click);

            // pb3D
            this.pb3D.Dock = DockStyle.Fill;
            this.pb3D.Image = (Image)resources.GetObject("pb3D.Image");
            this.pb3D.ImeMode = ImeMode.NoControl;
            this.pb3D.Location = new System.Drawing.Point(23, 3);
            this.pb3D.Name = "pb3D";
            this.pb3D.Size = new System.Drawing.Size(45, 49);
            this.pb3D.TabIndex = 0;
            this.pb3D.TabStop = false;

            // groupBoxType
            this.systemPageTableLayoutPanel.SetColumnSpan(this.groupBoxType, 3);
            this.groupBoxType.Controls.Add(this.typeTableLayoutPanel);
            this.groupBoxType.Dock = DockStyle.Fill;
            this.groupBoxType.Location = new System.Drawing.Point(13, 47);
            this.groupBoxType.Name = "groupBoxType";
            this.groupBoxType.Padding = new Padding(3, 0, 3, 3);
            this.groupBoxType.Size = new System.Drawing.Size(729, 138);
            this.groupBoxType.TabIndex = 2;
            this.groupBoxType.TabStop = false;
            (this.groupBoxType as System.Windows.Forms.Control).Text = "System type";

            // typeTableLayoutPanel
            this.typeTableLayoutPanel.ColumnCount = 1;
            this.typeTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.typeTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.typeTableLayoutPanel.Controls.Add(this.pbGrid, 0, 1);
            this.typeTableLayoutPanel.Controls.Add(this.cboProjectType, 0, 0);
            this.typeTableLayoutPanel.Dock = DockStyle.Fill;
            this.typeTableLayoutPanel.Location = new System.Drawing.Point(3, 13);
            this.typeTableLayoutPanel.MinimumSize = new System.Drawing.Size(0, 60);
            this.typeTableLayoutPanel.Name = "typeTableLayoutPanel";
            this.typeTableLayoutPanel.RowCount = 2;
            this.typeTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.typeTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.typeTableLayoutPanel.Size = new System.Drawing.Size(723, 122);
            this.typeTableLayoutPanel.TabIndex = 4;

            // groupBoxLocation
            this.groupBoxLocation.Controls.Add(this.locationTableLayoutPanel);
            this.groupBoxLocation.Dock = DockStyle.Fill;
            this.groupBoxLocation.Location = new System.Drawing.Point(13, 268);
            this.groupBoxLocation.Name = "groupBoxLocation";
            this.groupBoxLocation.Size = new System.Drawing.Size(429, 232);
            this.groupBoxLocation.TabIndex = 0;
            this.groupBoxLocation.TabStop = false;
            (this.groupBoxLocation as System.Windows.Forms.Control).Text = "Location";

            // locationTableLayoutPanel
            this.locationTableLayoutPanel.ColumnCount = 6;
            this.locationTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.locationTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.locationTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.locationTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.locationTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.locationTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 13F));
            this.locationTableLayoutPanel.Controls.Add(this.pnl3DTop, 1, 2);
            this.locationTableLayoutPanel.Controls.Add(this.lbl_LatitudeText, 1, 4);
            this.locationTableLayoutPanel.Controls.Add(this.lbl_LatitudeTextValue, 2, 4);
            this.locationTableLayoutPanel.Controls.Add(this.lbl_LongitudeText, 1, 5);
            this.locationTableLayoutPanel.Controls.Add(this.lbl_LongitudeTextValue, 2, 5);
            this.locationTableLayoutPanel.Controls.Add(this.lbl_TimeZoneInfo, 1, 6);
            this.locationTableLayoutPanel.Controls.Add(this.lbl_TimeZoneValue, 2, 6);
            this.locationTableLayoutPanel.Controls.Add(this.lbl_GlobalSum, 3, 4);
            this.locationTableLayoutPanel.Controls.Add(this.lbl_GlobalSumValue, 4, 4);
            this.locationTableLayoutPanel.Controls.Add(this.lbl_AverageTempInfo, 3, 6);
            this.locationTableLayoutPanel.Controls.Add(this.lbl_AverageTempValue, 4, 6);
            this.locationTableLayoutPanel.Controls.Add(this.lbl_DataPeriodInfo, 1, 7);
            this.locationTableLayoutPanel.Controls.Add(this.lbl_DataPeriodValue, 2, 7);
            this.locationTableLayoutPanel.Controls.Add(this.pnlMeteoFastSelection, 1, 0);
            this.locationTableLayoutPanel.Controls.Add(this.lbl_Resolution, 2, 8);
            this.locationTableLayoutPanel.Controls.Add(this.lbl_ResolutionInfo, 1, 8);
            this.locationTableLayoutPanel.Controls.Add(this.lblSimulationsparameter, 3, 8);
            this.locationTableLayoutPanel.Dock = DockStyle.Fill;
            this.locationTableLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.locationTableLayoutPanel.Name = "locationTableLayoutPanel";
            this.locationTableLayoutPanel.RowCount = 10;
            this.locationTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 61F));
            this.locationTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.locationTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            this.locationTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.locationTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.locationTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.locationTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.locationTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.locationTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.locationTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.locationTableLayoutPanel.Size = new System.Drawing.Size(423, 213);
            this.locationTableLayoutPanel.TabIndex = 20;

            // pnl3DTop
            this.pnl3DTop.BackColor = SystemColors.ActiveBorder;
            this.locationTableLayoutPanel.SetColumnSpan(this.pnl3DTop, 5);
            this.pnl3DTop.Dock = DockStyle.Fill;
            this.pnl3DTop.Location = new System.Drawing.Point(23, 71);
            this.pnl3DTop.Margin = new Padding(3, 0, 20, 0);
            this.pnl3DTop.Name = "pnl3DTop";
            this.pnl3DTop.Size = new System.Drawing.Size(380, 1);
            this.pnl3DTop.TabIndex = 46;

            // lbl_LatitudeText
            this.lbl_LatitudeText.AutoSize = true;
            this.lbl_LatitudeText.Dock = DockStyle.Fill;
            this.lbl_LatitudeText.ImeMode = ImeMode.NoControl;
            this.lbl_LatitudeText.Location = new System.Drawing.Point(23, 80);
            this.lbl_LatitudeText.Margin = new Padding(3);
            this.lbl_LatitudeText.Name = "lbl_LatitudeText";
            this.lbl_LatitudeText.Size = new System.Drawing.Size(111, 16);
            this.lbl_LatitudeText.TabIndex = 1;
            this.lbl_LatitudeText.Text = "Latitude";
            this.lbl_LatitudeText.TextAlign = ContentAlignment.MiddleLeft;

            // lbl_LatitudeTextValue
            this.lbl_LatitudeTextValue.AutoSize = true;
            this.lbl_LatitudeTextValue.Dock = DockStyle.Fill;
            this.lbl_LatitudeTextValue.ForeColor = SystemColors.ControlDarkDark;
            this.lbl_LatitudeTextValue.ImeMode = ImeMode.NoControl;
            this.lbl_LatitudeTextValue.Location = new System.Drawing.Point(140, 80);
            this.lbl_LatitudeTextValue.Margin = new Padding(3);
            this.lbl_LatitudeTextValue.Name = "lbl_LatitudeTextValue";
            this.lbl_LatitudeTextValue.Size = new System.Drawing.Size(72, 16);
            this.lbl_LatitudeTextValue.TabIndex = 1;
            this.lbl_LatitudeTextValue.Text = "-";
            this.lbl_LatitudeTextValue.TextAlign = ContentAlignment.MiddleLeft;

            // lbl_LongitudeText
            this.lbl_LongitudeText.AutoSize = true;
            this.lbl_LongitudeText.Dock = DockStyle.Fill;
            this.lbl_LongitudeText.ImeMode = ImeMode.NoControl;
            this.lbl_LongitudeText.Location = new System.Drawing.Point(23, 102);
            this.lbl_LongitudeText.Margin = new Padding(3);
            this.lbl_LongitudeText.Name = "lbl_LongitudeText";
            this.lbl_LongitudeText.Size = new System.Drawing.Size(111, 16);
            this.lbl_LongitudeText.TabIndex = 1;
            this.lbl_LongitudeText.Text = "Longitude";
            this.lbl_LongitudeText.TextAlign = ContentAlignment.MiddleLeft;

            // lbl_LongitudeTextValue
            this.lbl_LongitudeTextValue.AutoSize = true;
            this.lbl_LongitudeTextValue.Dock = DockStyle.Fill;
            this.lbl_LongitudeTextValue.ForeColor = SystemColors.ControlDarkDark;
            this.lbl_LongitudeTextValue.ImeMode = ImeMode.NoControl;
            this.lbl_LongitudeTextValue.Location = new System.Drawing.Point(140, 102);
            this.lbl_LongitudeTextValue.Margin = new Padding(3);
            this.lbl_LongitudeTextValue.Name = "lbl_LongitudeTextValue";
            this.lbl_LongitudeTextValue.Size = new System.Drawing.Size(72, 16);
            this.lbl_LongitudeTextValue.TabIndex = 1;
            this.lbl_LongitudeTextValue.Text = "-";
            this.lbl_LongitudeTextValue.TextAlign = ContentAlignment.MiddleLeft;

            // lbl_TimeZoneInfo
            this.lbl_TimeZoneInfo.AutoSize = true;
            this.lbl_TimeZoneInfo.Dock = DockStyle.Fill;
            this.lbl_TimeZoneInfo.ImeMode = ImeMode.NoControl;
            this.lbl_TimeZoneInfo.Location = new System.Drawing.Point(23, 124);
            this.lbl_TimeZoneInfo.Margin = new Padding(3);
            this.lbl_TimeZoneInfo.Name = "lbl_TimeZoneInfo";
            this.lbl_TimeZoneInfo.Size = new System.Drawing.Size(111, 16);
            this.lbl_TimeZoneInfo.TabIndex = 1;
            this.lbl_TimeZoneInfo.Text = "Time zone";
            this.lbl_TimeZoneInfo.TextAlign = ContentAlignment.MiddleLeft;

            // lbl_TimeZoneValue
            this.lbl_TimeZoneValue.AutoSize = true;
            this.lbl_TimeZoneValue.Dock = DockStyle.Fill;
            this.lbl_TimeZoneValue.ForeColor = SystemColors.ControlDarkDark;
            this.lbl_TimeZoneValue.ImeMode = ImeMode.NoControl;
            this.lbl_TimeZoneValue.Location = new System.Drawing.Point(140, 124);
            this.lbl_TimeZoneValue.Margin = new Padding(3);
            this.lbl_TimeZoneValue.Name = "lbl_TimeZoneValue";
            this.lbl_TimeZoneValue.Size = new System.Drawing.Size(72, 16);
            this.lbl_TimeZoneValue.TabIndex = 1;
            this.lbl_TimeZoneValue.Text = "-";
            this.lbl_TimeZoneValue.TextAlign = ContentAlignment.MiddleLeft;

            // lbl_GlobalSum
            this.lbl_GlobalSum.AutoSize = true;
            this.lbl_GlobalSum.Dock = DockStyle.Fill;
            this.lbl_GlobalSum.ImeMode = ImeMode.NoControl;
            this.lbl_GlobalSum.Location = new System.Drawing.Point(218, 80);
            this.lbl_GlobalSum.Margin = new Padding(3);
            this.lbl_GlobalSum.Name = "lbl_GlobalSum";
            this.locationTableLayoutPanel.SetRowSpan(this.lbl_GlobalSum, 2);
            this.lbl_GlobalSum.Size = new System.Drawing.Size(111, 38);
            this.lbl_GlobalSum.TabIndex = 1;
            this.lbl_GlobalSum.Text = "Annual global irradiation";

            // lbl_GlobalSumValue
            this.lbl_GlobalSumValue.AutoSize = true;
            this.locationTableLayoutPanel.SetColumnSpan(this.lbl_GlobalSumValue, 2);
            this.lbl_GlobalSumValue.Dock = DockStyle.Fill;
            this.lbl_GlobalSumValue.ForeColor = SystemColors.ControlDarkDark;
            this.lbl_GlobalSumValue.ImeMode = ImeMode.NoControl;
            this.lbl_GlobalSumValue.Location = new System.Drawing.Point(335, 80);
            this.lbl_GlobalSumValue.Margin = new Padding(3);
            this.lbl_GlobalSumValue.Name = "lbl_GlobalSumValue";
            this.lbl_GlobalSumValue.Size = new System.Drawing.Size(85, 16);
            this.lbl_GlobalSumValue.TabIndex = 1;
            this.lbl_GlobalSumValue.Text = "-";
            this.lbl_GlobalSumValue.TextAlign = ContentAlignment.MiddleLeft;

            // lbl_AverageTempInfo
            this.lbl_AverageTempInfo.AutoSize = true;
            this.lbl_AverageTempInfo.Dock = DockStyle.Fill;
            this.lbl_AverageTempInfo.ImeMode = ImeMode.NoControl;
            this.lbl_AverageTempInfo.Location = new System.Drawing.Point(218, 124);
            this.lbl_AverageTempInfo.Margin = new Padding(3);
            this.lbl_AverageTempInfo.Name = "lbl_AverageTempInfo";
            this.locationTableLayoutPanel.SetRowSpan(this.lbl_AverageTempInfo, 2);
            this.lbl_AverageTempInfo.Size = new System.Drawing.Size(111, 38);
            this.lbl_AverageTempInfo.TabIndex = 1;
            this.lbl_AverageTempInfo.Text = "Annual average temperature";

            // lbl_AverageTempValue
            this.lbl_AverageTempValue.AutoSize = true;
            this.locationTableLayoutPanel.SetColumnSpan(this.lbl_AverageTempValue, 2);
            this.lbl_AverageTempValue.Dock = DockStyle.Fill;
            this.lbl_AverageTempValue.ForeColor = SystemColors.ControlDarkDark;
            this.lbl_AverageTempValue.ImeMode = ImeMode.NoControl;
            this.lbl_AverageTempValue.Location = new System.Drawing.Point(335, 124);
            this.lbl_AverageTempValue.Margin = new Padding(3);
            this.lbl_AverageTempValue.Name = "lbl_AverageTempValue";
            this.lbl_AverageTempValue.Size = new System.Drawing.Size(85, 16);
            this.lbl_AverageTempValue.TabIndex = 1;
            this.lbl_AverageTempValue.Text = "-";
            this.lbl_AverageTempValue.TextAlign = ContentAlignment.MiddleLeft;

            // lbl_DataPeriodInfo
            this.lbl_DataPeriodInfo.AutoSize = true;
            this.lbl_DataPeriodInfo.Dock = DockStyle.Fill;
            this.lbl_DataPeriodInfo.ImeMode = ImeMode.NoControl;
            this.lbl_DataPeriodInfo.Location = new System.Drawing.Point(23, 146);
            this.lbl_DataPeriodInfo.Margin = new Padding(3);
            this.lbl_DataPeriodInfo.Name = "lbl_DataPeriodInfo";
            this.lbl_DataPeriodInfo.Size = new System.Drawing.Size(111, 16);
            this.lbl_DataPeriodInfo.TabIndex = 1;
            this.lbl_DataPeriodInfo.Text = "Period";
            this.lbl_DataPeriodInfo.TextAlign = ContentAlignment.MiddleLeft;

            // lbl_DataPeriodValue
            this.lbl_DataPeriodValue.AutoSize = true;
            this.lbl_DataPeriodValue.Dock = DockStyle.Fill;
            this.lbl_DataPeriodValue.ForeColor = SystemColors.ControlDarkDark;
            this.lbl_DataPeriodValue.ImeMode = ImeMode.NoControl;
            this.lbl_DataPeriodValue.Location = new System.Drawing.Point(140, 146);
            this.lbl_DataPeriodValue.Margin = new Padding(3);
            this.lbl_DataPeriodValue.Name = "lbl_DataPeriodValue";
            this.lbl_DataPeriodValue.Size = new System.Drawing.Size(72, 16);
            this.lbl_DataPeriodValue.TabIndex = 1;
            this.lbl_DataPeriodValue.Text = "-";
            this.lbl_DataPeriodValue.TextAlign = ContentAlignment.MiddleLeft;

            // pnlMeteoFastSelection
            this.locationTableLayoutPanel.SetColumnSpan(this.pnlMeteoFastSelection, 5);
            this.pnlMeteoFastSelection.Dock = DockStyle.Fill;
            this.pnlMeteoFastSelection.Location = new System.Drawing.Point(23, 6);
            this.pnlMeteoFastSelection.Margin = new Padding(3, 6, 3, 3);
            this.pnlMeteoFastSelection.Name = "pnlMeteoFastSelection";
            this.pnlMeteoFastSelection.Size = new System.Drawing.Size(397, 52);
            this.pnlMeteoFastSelection.TabIndex = 21;

            // lbl_Resolution
            this.lbl_Resolution.AutoSize = true;
            this.lbl_Resolution.Dock = DockStyle.Fill;
            this.lbl_Resolution.ForeColor = SystemColors.ControlDarkDark;
            this.lbl_Resolution.ImeMode = ImeMode.NoControl;
            this.lbl_Resolution.Location = new System.Drawing.Point(140, 168);
            this.lbl_Resolution.Margin = new Padding(3);
            this.lbl_Resolution.Name = "lbl_Resolution";
            this.lbl_Resolution.Size = new System.Drawing.Size(72, 16);
            this.lbl_Resolution.TabIndex = 48;
            this.lbl_Resolution.Text = "-";
            this.lbl_Resolution.TextAlign = ContentAlignment.MiddleLeft;

            // lbl_ResolutionInfo
            this.lbl_ResolutionInfo.AutoSize = true;
            this.lbl_ResolutionInfo.Location = new System.Drawing.Point(23, 168);
            this.lbl_ResolutionInfo.Margin = new Padding(3);
            this.lbl_ResolutionInfo.Name = "lbl_ResolutionInfo";
            this.lbl_ResolutionInfo.Size = new System.Drawing.Size(54, 13);
            this.lbl_ResolutionInfo.TabIndex = 47;
            this.lbl_ResolutionInfo.Text = "Resolution";

            // lblSimulationsparameter
            this.lblSimulationsparameter.AutoSize = true;
            this.locationTableLayoutPanel.SetColumnSpan(this.lblSimulationsparameter, 2);
            this.lblSimulationsparameter.Font = new Font("Microsoft Sans Serif", 8F);
            this.lblSimulationsparameter.ImeMode = ImeMode.NoControl;
            this.lblSimulationsparameter.Location = new System.Drawing.Point(218, 168);
            this.lblSimulationsparameter.Margin = new Padding(3);
            this.lblSimulationsparameter.Name = "lblSimulationsparameter";
            this.lblSimulationsparameter.Size = new System.Drawing.Size(110, 13);
            this.lblSimulationsparameter.TabIndex = 1;
            this.lblSimulationsparameter.TabStop = true;
            this.lblSimulationsparameter.Text = "Simulation parameters";
            this.lblSimulationsparameter.TextAlign = ContentAlignment.MiddleLeft;
            this.lblSimulationsparameter.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblSimulationsparameter_LinkClicked);

            // grpBoxGrid
            this.grpBoxGrid.Controls.Add(this.gridTableLayoutPanel);
            this.grpBoxGrid.Dock = DockStyle.Fill;
            this.grpBoxGrid.Location = new System.Drawing.Point(458, 268);
            this.grpBoxGrid.Name = "grpBoxGrid";
            this.grpBoxGrid.Size = new System.Drawing.Size(284, 232);
            this.grpBoxGrid.TabIndex = 1;
            this.grpBoxGrid.TabStop = false;
            (this.grpBoxGrid as System.Windows.Forms.Control).Text = "AC grid";

            // gridTableLayoutPanel
            this.gridTableLayoutPanel.ColumnCount = 3;
            this.gridTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.gridTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.gridTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.gridTableLayoutPanel.Controls.Add(this.pnlTop, 1, 2);
            this.gridTableLayoutPanel.Controls.Add(this.lbl_VoltageInfo, 1, 4);
            this.gridTableLayoutPanel.Controls.Add(this.lbl_VoltageInfoValue, 2, 4);
            this.gridTableLayoutPanel.Controls.Add(this.lbl_CountPhaseInfo, 1, 5);
            this.gridTableLayoutPanel.Controls.Add(this.lbl_PhasesValue, 2, 5);
            this.gridTableLayoutPanel.Controls.Add(this.lbl_Leistungsfaktor, 1, 6);
            this.gridTableLayoutPanel.Controls.Add(this.lbl_LeistungsfaktorValue, 2, 6);
            this.gridTableLayoutPanel.Controls.Add(this.lbl_AbregelungS, 1, 7);
            this.gridTableLayoutPanel.Controls.Add(this.lbl_AbregelungIS, 2, 7);
            this.gridTableLayoutPanel.Controls.Add(this.btnInput, 1, 0);
            this.gridTableLayoutPanel.Dock = DockStyle.Fill;
            this.gridTableLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.gridTableLayoutPanel.Name = "gridTableLayoutPanel";
            this.gridTableLayoutPanel.RowCount = 10;
            this.gridTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 61F));
            this.gridTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.gridTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            this.gridTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.gridTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.gridTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.gridTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.gridTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.gridTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.gridTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.gridTableLayoutPanel.Size = new System.Drawing.Size(278, 213);
            this.gridTableLayoutPanel.TabIndex = 45;

            // pnlTop
            this.pnlTop.BackColor = SystemColors.ActiveBorder;
            this.gridTableLayoutPanel.SetColumnSpan(this.pnlTop, 2);
            this.pnlTop.Dock = DockStyle.Fill;
            this.pnlTop.Location = new System.Drawing.Point(23, 71);
            this.pnlTop.Margin = new Padding(3, 0, 20, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(235, 1);
            this.pnlTop.TabIndex = 45;

            // lbl_VoltageInfo
            this.lbl_VoltageInfo.AutoSize = true;
            this.lbl_VoltageInfo.Dock = DockStyle.Fill;
            this.lbl_VoltageInfo.ImeMode = ImeMode.NoControl;
            this.lbl_VoltageInfo.Location = new System.Drawing.Point(23, 80);
            this.lbl_VoltageInfo.Margin = new Padding(3);
            this.lbl_VoltageInfo.Name = "lbl_VoltageInfo";
            this.lbl_VoltageInfo.Size = new System.Drawing.Size(97, 16);
            this.lbl_VoltageInfo.TabIndex = 8;
            this.lbl_VoltageInfo.Text = "Voltage";
            this.lbl_VoltageInfo.TextAlign = ContentAlignment.MiddleLeft;

            // lbl_VoltageInfoValue
            this.lbl_VoltageInfoValue.AutoSize = true;
            this.lbl_VoltageInfoValue.Dock = DockStyle.Fill;
            this.lbl_VoltageInfoValue.ForeColor = SystemColors.ControlDarkDark;
            this.lbl_VoltageInfoValue.ImeMode = ImeMode.NoControl;
            this.lbl_VoltageInfoValue.Location = new System.Drawing.Point(126, 80);
            this.lbl_VoltageInfoValue.Margin = new Padding(3);
            this.lbl_VoltageInfoValue.Name = "lbl_VoltageInfoValue";
            this.lbl_VoltageInfoValue.Size = new System.Drawing.Size(149, 16);
            this.lbl_VoltageInfoValue.TabIndex = 8;
            this.lbl_VoltageInfoValue.Text = "-";
            this.lbl_VoltageInfoValue.TextAlign = ContentAlignment.MiddleLeft;

            // lbl_CountPhaseInfo
            this.lbl_CountPhaseInfo.AutoSize = true;
            this.lbl_CountPhaseInfo.Dock = DockStyle.Fill;
            this.lbl_CountPhaseInfo.ImeMode = ImeMode.NoControl;
            this.lbl_CountPhaseInfo.Location = new System.Drawing.Point(23, 102);
            this.lbl_CountPhaseInfo.Margin = new Padding(3);
            this.lbl_CountPhaseInfo.Name = "lbl_CountPhaseInfo";
            this.lbl_CountPhaseInfo.Size = new System.Drawing.Size(97, 16);
            this.lbl_CountPhaseInfo.TabIndex = 8;
            this.lbl_CountPhaseInfo.Text = "Number of phases";
            this.lbl_CountPhaseInfo.TextAlign = ContentAlignment.MiddleLeft;

            // lbl_PhasesValue
            this.lbl_PhasesValue.AutoSize = true;
            this.lbl_PhasesValue.Dock = DockStyle.Fill;
            this.lbl_PhasesValue.ForeColor = SystemColors.ControlDarkDark;
            this.lbl_PhasesValue.ImeMode = ImeMode.NoControl;
            this.lbl_PhasesValue.Location = new System.Drawing.Point(126, 102);
            this.lbl_PhasesValue.Margin = new Padding(3);
            this.lbl_PhasesValue.Name = "lbl_PhasesValue";
            this.lbl_PhasesValue.Size = new System.Drawing.Size(149, 16);
            this.lbl_PhasesValue.TabIndex = 8;
            this.lbl_PhasesValue.Text = "-";
            this.lbl_PhasesValue.TextAlign = ContentAlignment.MiddleLeft;

            // lbl_Leistungsfaktor
            this.lbl_Leistungsfaktor.AutoSize = true;
            this.lbl_Leistungsfaktor.Dock = DockStyle.Fill;
            this.lbl_Leistungsfaktor.ImeMode = ImeMode.NoControl;
            this.lbl_Leistungsfaktor.Location = new System.Drawing.Point(23, 124);
            this.lbl_Leistungsfaktor.Margin = new Padding(3);
            this.lbl_Leistungsfaktor.Name = "lbl_Leistungsfaktor";
            this.lbl_Leistungsfaktor.Size = new System.Drawing.Size(97, 16);
            this.lbl_Leistungsfaktor.TabIndex = 44;
            this.lbl_Leistungsfaktor.Text = "Power factor";

            // lbl_LeistungsfaktorValue
            this.lbl_LeistungsfaktorValue.AutoSize = true;
            this.lbl_LeistungsfaktorValue.Dock = DockStyle.Fill;
            this.lbl_LeistungsfaktorValue.ForeColor = SystemColors.ControlDarkDark;
            this.lbl_LeistungsfaktorValue.ImeMode = ImeMode.NoControl;
            this.lbl_LeistungsfaktorValue.Location = new System.Drawing.Point(126, 124);
            this.lbl_LeistungsfaktorValue.Margin = new Padding(3);
            this.lbl_LeistungsfaktorValue.Name = "lbl_LeistungsfaktorValue";
            this.lbl_LeistungsfaktorValue.Size = new System.Drawing.Size(149, 16);
            this.lbl_LeistungsfaktorValue.TabIndex = 8;
            this.lbl_LeistungsfaktorValue.Text = "-";
            this.lbl_LeistungsfaktorValue.TextAlign = ContentAlignment.MiddleLeft;

            // lbl_AbregelungS
            this.lbl_AbregelungS.AutoSize = true;
            this.lbl_AbregelungS.Dock = DockStyle.Fill;
            this.lbl_AbregelungS.ImeMode = ImeMode.NoControl;
            this.lbl_AbregelungS.Location = new System.Drawing.Point(23, 146);
            this.lbl_AbregelungS.Margin = new Padding(3);
            this.lbl_AbregelungS.Name = "lbl_AbregelungS";
            this.gridTableLayoutPanel.SetRowSpan(this.lbl_AbregelungS, 2);
            this.lbl_AbregelungS.Size = new System.Drawing.Size(97, 38);
            this.lbl_AbregelungS.TabIndex = 8;
            this.lbl_AbregelungS.Text = "Feed-in limit";

            // lbl_AbregelungIS
            this.lbl_AbregelungIS.AutoSize = true;
            this.lbl_AbregelungIS.Dock = DockStyle.Fill;
            this.lbl_AbregelungIS.ForeColor = SystemColors.ControlDarkDark;
            this.lbl_AbregelungIS.ImeMode = ImeMode.NoControl;
            this.lbl_AbregelungIS.Location = new System.Drawing.Point(126, 146);
            this.lbl_AbregelungIS.Margin = new Padding(3);
            this.lbl_AbregelungIS.Name = "lbl_AbregelungIS";
            this.lbl_AbregelungIS.Size = new System.Drawing.Size(149, 16);
            this.lbl_AbregelungIS.TabIndex = 8;
            this.lbl_AbregelungIS.Text = "-";
            this.lbl_AbregelungIS.TextAlign = ContentAlignment.MiddleLeft;

            // btnInput
            this.btnInput.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnInput.FlatAppearance.BorderColor = Color.Gray;
            this.btnInput.FlatAppearance.MouseDownBackColor = Color.Cyan;
            this.btnInput.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.btnInput.FlatStyle = FlatStyle.Flat;
            this.btnInput.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnInput.Location = new System.Drawing.Point(23, 33);
            this.btnInput.Margin = new Padding(3, 3, 3, 4);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(80, 24);
            this.btnInput.TabIndex = 1;
            this.btnInput.Text = "Input";
            this.btnInput.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnInput.UseVisualStyleBackColor = true;
            this.btnInput.Click += new System.EventHandler(this.btnInput_Click);

            // ucSystem
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(740, 420);
            this.Controls.Add(this.systemPageTableLayoutPanel);
            this.Margin = new Padding(4);
            this.Name = "ucSystem";
            this.Size = new System.Drawing.Size(755, 513);
            this.Tag = "SystemPage";
            ((System.ComponentModel.ISupportInitialize)this.pbGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.systemTypeBindingSource).EndInit();
            this.systemPageTableLayoutPanel.ResumeLayout(false);
            this.chkModusGroupBox.ResumeLayout(false);
            this.modusTableLayoutPanel.ResumeLayout(false);
            this.modusTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.pb3D).EndInit();
            this.groupBoxType.ResumeLayout(false);
            this.typeTableLayoutPanel.ResumeLayout(false);
            this.groupBoxLocation.ResumeLayout(false);
            this.locationTableLayoutPanel.ResumeLayout(false);
            this.locationTableLayoutPanel.PerformLayout();
            this.grpBoxGrid.ResumeLayout(false);
            this.gridTableLayoutPanel.ResumeLayout(false);
            this.gridTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
