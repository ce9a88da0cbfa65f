/*
 * Dialog that shows and edits a battery's charging strategy: a chain of state-of-charge thresholds
 * in percent, plus durations in hours and cycle counts for the charge stages. A constructor takes
 * either a DbBatterySystemViewModel directly, or a ClusterModel whose off-grid battery data is
 * copied into a fresh view model. Either way, DataToUi loads the editors; RedrawPv21y then mirrors
 * three thresholds into read-only labels, and UpdatePv214 narrows each threshold editor's Minimum
 * and Maximum to its neighbours. ValueChanged handlers repeat that refresh as the user edits, and
 * _uiInitializing mutes them while loading. Only OK runs UiToData, which writes the editors back
 * to the view model and, in the cluster case, into the cluster's data; Cancel just closes. Callers
 * invoke Initialize after construction to apply the read-only state and hide the help button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.PV.Contracts;
using QuareTix.PV.Main;
using BravoMex.PV.Main;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Models;
using ProgramConfiguration = QuareTix.PV.Main.ProgramConfiguration;

namespace BravoMex.PV.Desktop.WinForms
{
    using Properties = BravoMex.Infrastructure.Resources.Properties;
    /// <summary>
    /// WinForms dialog for the charging thresholds. It holds no data of its own beyond the view
    /// model it edits and the optional cluster model it writes back to.
    /// </summary>
    public class FormLadestrategieBatterie : Form
    {
        /// <summary>
        /// Target of UiToData on OK, source of the ReadOnly flag in CustomizeUI, and source of the
        /// fallback values the range-check handlers restore. The dialog itself changes it only in
        /// UiToData, so until OK it still holds the values that were loaded.
        /// </summary>
        private readonly DbBatterySystemViewModel _batterySystemViewModel;
        /// <summary>
        /// Set only by the ClusterModel constructor and null otherwise. UiToData writes back into
        /// its BatteryOffGridModel data only when it is not null.
        /// </summary>
        private readonly ClusterModel _clusterModel;
        /// <summary>
        /// True from construction until DataToUi has loaded every editor. While true, the handlers
        /// that call RedrawPv21y or UpdatePv214 return at once, so ranges are never recomputed from
        /// a half-loaded set of values.
        /// </summary>
        private bool _uiInitializing;

        #region constructors

        /// <summary>
        /// Edits the given view model in place on OK. model must not be null, since DataToUi reads
        /// it straight away.
        /// </summary>
        public FormLadestrategieBatterie(DbBatterySystemViewModel model)
        {
            _batterySystemViewModel = model;
            // Set before InitializeComponent, because InitializeComponent attaches the
            // ValueChanged handlers and the assignments in DataToUi could otherwise trigger them
            // mid-load.
            _uiInitializing = true;
            InitializeComponent();
            DataToUi(model);
        }

        /// <summary>
        /// Copies the eleven charging values out of the cluster's BatteryOffGridModel data into a
        /// new view model, so edits stay off the cluster until UiToData copies them back on OK. The
        /// Zyklus* items map to the Cycle* properties and the TLade* items to the durations.
        /// </summary>
        public FormLadestrategieBatterie(ClusterModel clusterModel)
        {
            _clusterModel = clusterModel;
            // A separate instance rather than the cluster's own data, so the reset handlers and
            // UiToData work on a copy.
            _batterySystemViewModel = new DbBatterySystemViewModel();
            _batterySystemViewModel.SocMin = clusterModel.Data.BatteryOffGridModel.Data.SocMin.Value;
            _batterySystemViewModel.SocBoostStart = clusterModel.Data.BatteryOffGridModel.Data.SocBoostStart.Value;
            _batterySystemViewModel.SocBoostEnd = clusterModel.Data.BatteryOffGridModel.Data.SocBoostEnd.Value;
            _batterySystemViewModel.SocFloatStart = clusterModel.Data.BatteryOffGridModel.Data.SocFloatStart.Value;
            _batterySystemViewModel.SocFullEnd = clusterModel.Data.BatteryOffGridModel.Data.SocFullEnd.Value;
            _batterySystemViewModel.SocEqualEnd = clusterModel.Data.BatteryOffGridModel.Data.SocEqualEnd.Value;
            _batterySystemViewModel.CycleFull = clusterModel.Data.BatteryOffGridModel.Data.ZyklusFull.Value;
            _batterySystemViewModel.CycleEqualisation = clusterModel.Data.BatteryOffGridModel.Data.ZyklusEqual.Value;
            _batterySystemViewModel.BoostDuration = clusterModel.Data.BatteryOffGridModel.Data.TLadeBoost.Value;
            _batterySystemViewModel.DurationFull = clusterModel.Data.BatteryOffGridModel.Data.TLadeFull.Value;
            _batterySystemViewModel.DurationEqualisation = clusterModel.Data.BatteryOffGridModel.Data.TLadeEqual.Value;
            // As in the other constructor: the handlers stay muted until DataToUi has loaded every
            // editor.
            _uiInitializing = true;
            InitializeComponent();
            // Loads from the copy, not from the cluster, so both constructors share the same
            // DataToUi path.
            DataToUi(_batterySystemViewModel);
        }

        #endregion constructors

        #region public methods

        /// <summary>
        /// Must be called by the owner after construction and before showing, because neither
        /// constructor calls it. Without it, the editors stay enabled even for a read-only view
        /// model and the help button stays visible.
        /// </summary>
        public void Initialize()
        {
            CustomizeUI();
        }

        #endregion public methods


        #region private methods

        /// <summary>
        /// Builds the control tree, lets GuiConfig configure it, then sets the localized texts. The
        /// layout code sets no Text on any label or button, so InitializationLanguage is what fills
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            InitializationDesignFormLadestrategieBatterie();

            GuiConfig.Instance.ConfigureControls(this);
            InitializationLanguage();
        }

        /// <summary>
        /// Texts come from the localized resource strings. The column headers get a unit suffix:
        /// percent for the start and end columns, hours for duration, and a dash for the unitless
        /// cycle count.
        /// </summary>
        private void InitializationLanguage()
        {
            Text = Properties.Resources.RS_Ladestrategie;
            m_butOK.Text = Properties.Resources.RS_OK;
            m_butCancel.Text = Properties.Resources.RS_Abbrechen;

            M_labUEndLoad.Text = Properties.Resources.RS_U0_Ladung;
            M_labIEndLoad.Text = Properties.Resources.RS_I_Ladung;
            m_labEqualCharge.Text = Properties.Resources.RS_Ausgleichsladung;
            m_labFloatCharge.Text = Properties.Resources.RS_Erhaltungsladung;
            m_labFullCharge.Text = Properties.Resources.RS_Vollladung;

            M_labStartMin.Text = Properties.Resources.RS_MinStart + ": %";
            M_labEndStart.Text = Properties.Resources.RS_Ende + ": %";
            M_labDurationStart.Text = Properties.Resources.RS_Dauer + ": h";
            M_labCycleStart.Text = Properties.Resources.RS_Zyklus + ": -";
        }

        /// <summary>
        /// Raised by the form's HelpRequested event (F1), so help stays reachable even after
        /// CustomizeUI hides the help button.
        /// </summary>
        private void m_panelMain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        /// <summary>
        /// Loads every editor from the view model, then clears _uiInitializing and runs one
        /// RedrawPv21y, which also calls UpdatePv214. Labels and ranges are therefore computed
        /// once, from the complete set of values.
        /// </summary>
        private void DataToUi(DbBatterySystemViewModel model)
        {
            // SocMin is assigned directly, without the range widening that the overload below
            // applies, so it depends on the editor's current Minimum and Maximum.
            m_numStartMin.Value = (decimal)model.SocMin;

            // Each call widens the editor's range to admit the stored value before assigning it.
            // The neighbour-based ranges come only afterwards from UpdatePv214, so no value is
            // clipped by a neighbour that is loaded later.
            DataToUi(model.SocBoostStart, m_numEndStart);
            DataToUi(model.SocBoostEnd, m_numHighLoadStop);
            DataToUi(model.BoostDuration, m_numHighLoadTime);
            DataToUi(model.SocFloatStart, m_numLowLoadStop);
            DataToUi(model.SocFullEnd, m_numFullLoadStop);
            DataToUi(model.DurationFull, m_numFullLoadTime);
            DataToUi(model.CycleFull, m_numFullLoadCycle);
            DataToUi(model.SocEqualEnd, m_numLoadBalancingStop);
            DataToUi(model.DurationEqualisation, m_numLoadBalancingTime);
            DataToUi(model.CycleEqualisation, m_numLoadBalancingCycle);

            // Cleared only after all editors hold their values. From here on, edits in the wired
            // editors refresh labels and ranges.
            _uiInitializing = false;

            // An explicit refresh is needed because every ValueChanged raised during loading was
            // muted by _uiInitializing.
            RedrawPv21y();
        }

        /// <summary>
        /// Widens the editor's Minimum or Maximum when needed, so the value is always accepted.
        /// Example: a stored 105 against a Maximum of 100 raises Maximum to 105 before Value is
        /// set; a value inside the range leaves both bounds untouched.
        /// </summary>
        private void DataToUi(double value, AlsavexNumericEditor numericEditor)
        {
            // The explicit double-to-decimal cast throws OverflowException for NaN, infinity, or
            // values beyond decimal's range.
            var newValue = (decimal)value;
            // With Minimum not above Maximum, the value can lie outside only one side, so at most
            // one of the two bounds changes.
            if (newValue > numericEditor.Maximum) numericEditor.Maximum = newValue;

            if (newValue < numericEditor.Minimum) numericEditor.Minimum = newValue;

            numericEditor.Value = newValue;
        }

        /// <summary>
        /// Copies the end thresholds of three stages into the read-only start labels of later
        /// stages, then re-derives all editor ranges. M_labU0_value sits in row 5's start column,
        /// M_labMinU0_value in row 3's and M_labMinU1_value in row 2's. With the layout defaults,
        /// row 6 runs 20→80, row 5 80→90, row 3 90→97 and row 2 97→100.
        /// </summary>
        private void RedrawPv21y()
        {
            // decimal.ToString uses the current culture, so the decimal separator in these labels
            // follows it.
            M_labU0_value.Text = m_numEndStart.Value.ToString();
            M_labMinU0_value.Text = m_numHighLoadStop.Value.ToString();
            M_labMinU1_value.Text = m_numFullLoadStop.Value.ToString();
            UpdatePv214();
        }

        /// <summary>
        /// Chains the threshold editors so that each editor's Minimum is its lower neighbour's
        /// value and its Maximum is its upper neighbour's value: SocMin ≤ SocBoostStart ≤
        /// SocBoostEnd ≤ SocFullEnd ≤ SocEqualEnd ≤ 100, with SocFloatStart held between
        /// SocBoostStart and SocFullEnd. With values 20, 80, 90, 97, 100 and a float value of 96,
        /// m_numEndStart may move within 20–90 and m_numLowLoadStop within 80–97. Durations and
        /// cycles are not touched.
        /// </summary>
        private void UpdatePv214()
        {
            // Only the lowest threshold has a fixed floor, zero.
            m_numStartMin.Minimum = decimal.Zero;
            m_numStartMin.Maximum = m_numEndStart.Value;

            m_numEndStart.Minimum = m_numStartMin.Value;
            m_numEndStart.Maximum = m_numHighLoadStop.Value;

            m_numHighLoadStop.Minimum = m_numEndStart.Value;
            m_numHighLoadStop.Maximum = m_numFullLoadStop.Value;

            m_numFullLoadStop.Minimum = m_numHighLoadStop.Value;
            m_numFullLoadStop.Maximum = m_numLoadBalancingStop.Value;

            m_numLoadBalancingStop.Minimum = m_numFullLoadStop.Value;
            // Only the top threshold has a fixed ceiling, 100 percent.
            m_numLoadBalancingStop.Maximum = 100;

            // The float-charge threshold sits outside the chain above. It is bounded by the boost
            // start below and the full-charge end above, and no other editor's range depends on
            // it.
            m_numLowLoadStop.Minimum = m_numEndStart.Value;
            m_numLowLoadStop.Maximum = m_numFullLoadStop.Value;
        }

        /// <summary>
        /// Enables every AlsavexNumericEditor returned by GuiConfig.GetAllControls when the view
        /// model is not ReadOnly, and disables it otherwise. Buttons are not affected, so OK still
        /// runs UiToData and writes back whatever the editors show.
        /// </summary>
        private void CustomizeUI()
        {
            foreach (AlsavexNumericEditor v in GuiConfig.GetAllControls(this).Where(control => control is AlsavexNumericEditor))
                v.Enabled = !_batterySystemViewModel.ReadOnly;

            // The help button is hidden in every case; help remains available through the form's
            // HelpRequested handler.
            M_butHelp.Visible = false;
        }

        /// <summary>
        /// Opens the help topic for the on-grid battery system's charging strategy, through a new
        /// HelpController on each call.
        /// </summary>
        private void ShowHelp()
        {
            new HelpController().ShowHelp(ProgramConfiguration.HelpIDs.BatterySystemOnGrid_ChargingStrategy);
        }

        /// <summary>
        /// Reads every editor into the view model. When the form was built from a ClusterModel, it
        /// then copies those model values on into the cluster's BatteryOffGridModel data. This is
        /// the only place the dialog writes data, and only BtOk_Click calls it.
        /// </summary>
        private void UiToData(DbBatterySystemViewModel model)
        {
            model.SocMin = m_numStartMin.Value.ToDouble();
            model.SocBoostStart = m_numEndStart.Value.ToDouble();
            model.SocBoostEnd = m_numHighLoadStop.Value.ToDouble();
            model.BoostDuration = m_numHighLoadTime.Value.ToInt();
            model.SocFloatStart = m_numLowLoadStop.Value.ToDouble();
            model.SocFullEnd = m_numFullLoadStop.Value.ToDouble();
            model.DurationFull = m_numFullLoadTime.Value.ToInt();
            model.CycleFull = m_numFullLoadCycle.Value.ToInt();
            model.SocEqualEnd = m_numLoadBalancingStop.Value.ToDouble();
            model.DurationEqualisation = m_numLoadBalancingTime.Value.ToInt();
            model.CycleEqualisation = m_numLoadBalancingCycle.Value.ToInt();

            // Copying from model rather than from the editors keeps the cluster data and the view
            // model identical after OK.
            if (_clusterModel is not null)
            {
                _clusterModel.Data.BatteryOffGridModel.Data.SocMin.Value = model.SocMin;
                _clusterModel.Data.BatteryOffGridModel.Data.SocBoostStart.Value = model.SocBoostStart;
                _clusterModel.Data.BatteryOffGridModel.Data.SocBoostEnd.Value = model.SocBoostEnd;
                _clusterModel.Data.BatteryOffGridModel.Data.SocFloatStart.Value = model.SocFloatStart;
                _clusterModel.Data.BatteryOffGridModel.Data.SocFullEnd.Value = model.SocFullEnd;
                _clusterModel.Data.BatteryOffGridModel.Data.SocEqualEnd.Value = model.SocEqualEnd;
                _clusterModel.Data.BatteryOffGridModel.Data.ZyklusFull.Value = model.CycleFull;
                _clusterModel.Data.BatteryOffGridModel.Data.ZyklusEqual.Value = model.CycleEqualisation;
                _clusterModel.Data.BatteryOffGridModel.Data.TLadeBoost.Value = model.BoostDuration;
                _clusterModel.Data.BatteryOffGridModel.Data.TLadeFull.Value = model.DurationFull;
                _clusterModel.Data.BatteryOffGridModel.Data.TLadeEqual.Value = model.DurationEqualisation;
            }
                
        }

        /// <summary>
        /// Writes the editors back before closing. m_butOK also carries DialogResult.OK for callers
        /// that show the form modally.
        /// </summary>
        private void BtOk_Click(object sender, EventArgs e)
        {
            UiToData(_batterySystemViewModel);
            Close();
        }

        /// <summary>
        /// Closes without UiToData, so neither the view model nor the cluster model sees any edit
        /// made in the dialog.
        /// </summary>
        private void BtCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void M_butHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        #endregion private methods

        #region event handler

        /// <summary>
        /// Checks the boost-end editor against its neighbours. If it lies above the float-charge
        /// threshold or below the boost start, it is put back to the SocBoostEnd held by the view
        /// model. Example: with boost start 80 and float 96, a boost end of 98 exceeds 96 and
        /// returns to the stored value.
        /// </summary>
        private void m_numEndStart_ValueChanged(object sender, EventArgs e)
        {
            if (m_numHighLoadStop.Value.ToDouble() > m_numLowLoadStop.Value.ToDouble()
                || m_numHighLoadStop.Value.ToDouble() < m_numEndStart.Value.ToDouble()) m_numHighLoadStop.Value = (decimal)_batterySystemViewModel.SocBoostEnd;
        }

        /// <summary>
        /// Attached to m_numHighLoadStop. Refreshes the start labels and the ranges unless loading
        /// is in progress.
        /// </summary>
        private void m_numMinU0_ValueChanged(object sender, EventArgs e)
        {
            if (_uiInitializing) return;
            RedrawPv21y();
        }


        /// <summary>
        /// Resets the boost-start editor to the stored SocBoostStart when it leaves the span from
        /// the minimum start up to the boost end.
        /// </summary>
        private void m_numHighLoadStart_ValueChanged(object sender, EventArgs e)
        {
            if (m_numEndStart.Value.ToDouble() > m_numHighLoadStop.Value.ToDouble()
                || m_numEndStart.Value.ToDouble() < m_numStartMin.Value.ToDouble()) m_numEndStart.Value = (decimal)_batterySystemViewModel.SocBoostStart;
        }

        /// <summary>
        /// Attached to m_numEndStart. Its value is shown as the start of row 5, so that label must
        /// follow it.
        /// </summary>
        private void m_numU0_ValueChanged(object sender, EventArgs e)
        {
            if (_uiInitializing) return;
            RedrawPv21y();
        }

        /// <summary>
        /// Resets the minimum start to the stored SocMin when it exceeds the boost start.
        /// </summary>
        private void m_numU1MinU0StartEqualize_ValueChanged(object sender, EventArgs e)
        {
            if (m_numStartMin.Value.ToDouble() > m_numEndStart.Value.ToDouble()) m_numStartMin.Value = (decimal)_batterySystemViewModel.SocMin;
        }

        /// <summary>
        /// Resets the equalisation end to the stored SocEqualEnd when it falls below the
        /// full-charge end.
        /// </summary>
        private void m_numU1MinU0StopEqualize_ValueChanged(object sender, EventArgs e)
        {
            if (m_numLoadBalancingStop.Value.ToDouble() < m_numFullLoadStop.Value.ToDouble()) m_numLoadBalancingStop.Value = (decimal)_batterySystemViewModel.SocEqualEnd;
        }

        /// <summary>
        /// Resets the float-charge threshold to the stored SocFloatStart when it leaves the span
        /// from boost end to full-charge end.
        /// </summary>
        private void m_numU1MinU1StartFull_ValueChanged(object sender, EventArgs e)
        {
            if (m_numLowLoadStop.Value.ToDouble() > m_numFullLoadStop.Value.ToDouble()
                || m_numLowLoadStop.Value.ToDouble() < m_numHighLoadStop.Value.ToDouble()) m_numLowLoadStop.Value = (decimal)_batterySystemViewModel.SocFloatStart;
        }


        /// <summary>
        /// Resets the full-charge end to the stored SocFullEnd when it lies above the equalisation
        /// end or below the float-charge threshold.
        /// </summary>
        private void m_numU1MinU1StopFull_ValueChanged(object sender, EventArgs e)
        {
            if (m_numFullLoadStop.Value.ToDouble() > m_numLoadBalancingStop.Value.ToDouble()
                || m_numFullLoadStop.Value.ToDouble() < m_numLowLoadStop.Value.ToDouble()) m_numFullLoadStop.Value = (decimal)_batterySystemViewModel.SocFullEnd;
        }


        /// <summary>
        /// Attached to m_numFullLoadStop, whose value is mirrored as the start of row 2.
        /// </summary>
        private void M_numU1MinU0_ValueChanged(object sender, EventArgs e)
        {
            if (_uiInitializing) return;
            RedrawPv21y();
        }


        /// <summary>
        /// Attached to m_numStartMin. That value appears in no label, so only the ranges are
        /// recomputed.
        /// </summary>
        private void udnLadenM_ValueChanged(object sender, EventArgs e)
        {
            if (_uiInitializing) return;
            UpdatePv214();
        }

        /// <summary>
        /// Attached to m_numLoadBalancingStop. Like m_numStartMin, it is mirrored in no label, so
        /// only the ranges are recomputed.
        /// </summary>
        private void M_numMinU1_ValueChanged(object sender, EventArgs e)
        {
            if (_uiInitializing) return;

            UpdatePv214();
        }

        #endregion event handler

        #region designer

        /// <summary>
        /// Container for non-control components, disposed in Dispose. The layout code creates it
        /// but adds nothing to it.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel m_tableLayoutMain;
        private Panel m_panelButtons;
        private Button m_butCancel;
        private Button m_butOK;
        private Panel m_panelMain;
        private Button M_butHelp;
        private TableLayoutPanel m_tableLayoutContent;
        private PictureBox m_pictureBox;
        private TableLayoutPanel m_tableLayoutValues;
        /// <summary>
        /// The percent editors (StartMin, EndStart, HighLoadStop, LowLoadStop, FullLoadStop,
        /// LoadBalancingStop) take part in the chain set by UpdatePv214. The Time and Cycle editors
        /// keep only their fixed ranges, widened by DataToUi when needed.
        /// </summary>
        private AlsavexNumericEditor m_numStartMin;
        private AlsavexNumericEditor m_numEndStart;
        private AlsavexNumericEditor m_numHighLoadStop;
        private AlsavexNumericEditor m_numHighLoadTime;
        private AlsavexNumericEditor m_numLowLoadStop;
        private AlsavexNumericEditor m_numFullLoadStop;
        private AlsavexNumericEditor m_numFullLoadTime;
        private AlsavexNumericEditor m_numFullLoadCycle;
        private AlsavexNumericEditor m_numLoadBalancingStop;
        private AlsavexNumericEditor m_numLoadBalancingTime;
        private AlsavexNumericEditor m_numLoadBalancingCycle;
        private Label m_labEqualCharge;
        private Label m_labFullCharge;
        private Label m_labFloatCharge;
        private Label M_labUEndLoad;
        private Label M_labIEndLoad;
        private Label M_labStartMin;
        private Label M_labEndStart;
        private Label M_labDurationStart;
        private Label M_labCycleStart;
        private Panel m_panelSeparator;
        /// <summary>
        /// Read-only labels that RedrawPv21y fills with the start thresholds of rows 5, 3 and 2.
        /// </summary>
        private Label M_labU0_value;
        private Label M_labMinU0_value;
        private Label M_labMinU1_value;
        private Panel m_panelColorEqual;
        private Panel m_panelColorUEnd;
        private Panel m_panelColorIEnd;
        private Panel m_panelColorFull;

        /// <summary>
        /// Disposes the component container when disposing. base.Dispose also disposes the form's
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in three layers. An outer two-row table holds the content, then a
        /// 40-pixel button bar. A content table holds the picture on the left and the values grid
        /// on the right. The values grid itself has one header row, a 1-pixel separator and one row
        /// per charge stage.
        /// </summary>
        private void InitializationDesignFormLadestrategieBatterie()
        {
            components = new Container();
            // Reads the picture from the resources embedded for this form type; m_pictureBox.Image
            // is loaded from it below.
            var resources = new ComponentResourceManager(typeof(FormLadestrategieBatterie));
            m_tableLayoutMain = new TableLayoutPanel();
            m_panelButtons = new Panel();
            M_butHelp = new Button();
            m_butCancel = new Button();
            m_butOK = new Button();
            m_panelMain = new Panel();
            m_tableLayoutContent = new TableLayoutPanel();
            m_pictureBox = new PictureBox();
            m_tableLayoutValues = new TableLayoutPanel();
            m_panelColorEqual = new Panel();
            m_panelColorUEnd = new Panel();
            m_numStartMin = new AlsavexNumericEditor();
            m_numHighLoadStop = new AlsavexNumericEditor();
            m_numEndStart = new AlsavexNumericEditor();
            m_numHighLoadTime = new AlsavexNumericEditor();
            m_numLowLoadStop = new AlsavexNumericEditor();
            m_numFullLoadStop = new AlsavexNumericEditor();
            m_numLoadBalancingStop = new AlsavexNumericEditor();
            m_numFullLoadTime = new AlsavexNumericEditor();
            m_numFullLoadCycle = new AlsavexNumericEditor();
            m_numLoadBalancingTime = new AlsavexNumericEditor();
            m_numLoadBalancingCycle = new AlsavexNumericEditor();
            m_labEqualCharge = new Label();
            m_labFullCharge = new Label();
            m_labFloatCharge = new Label();
            M_labUEndLoad = new Label();
            M_labIEndLoad = new Label();
            M_labStartMin = new Label();
            M_labEndStart = new Label();
            M_labDurationStart = new Label();
            M_labCycleStart = new Label();
            m_panelSeparator = new Panel();
            M_labU0_value = new Label();
            M_labMinU0_value = new Label();
            M_labMinU1_value = new Label();
            m_panelColorIEnd = new Panel();
            m_panelColorFull = new Panel();
            // Layout is suspended on the containers, and the picture box and numeric editors enter
            // ISupportInitialize batch mode, so the properties set below are applied together. The
            // matching ResumeLayout and EndInit calls close the method.
            m_tableLayoutMain.SuspendLayout();
            m_panelButtons.SuspendLayout();
            m_panelMain.SuspendLayout();
            m_tableLayoutContent.SuspendLayout();
            ((ISupportInitialize)m_pictureBox).BeginInit();
            m_tableLayoutValues.SuspendLayout();
            ((ISupportInitialize)m_numStartMin).BeginInit();
            ((ISupportInitialize)m_numHighLoadStop).BeginInit();
            ((ISupportInitialize)m_numEndStart).BeginInit();
            ((ISupportInitialize)m_numHighLoadTime).BeginInit();
            ((ISupportInitialize)m_numLowLoadStop).BeginInit();
            ((ISupportInitialize)m_numFullLoadStop).BeginInit();
            ((ISupportInitialize)m_numLoadBalancingStop).BeginInit();
            ((ISupportInitialize)m_numFullLoadTime).BeginInit();
            ((ISupportInitialize)m_numFullLoadCycle).BeginInit();
            ((ISupportInitialize)m_numLoadBalancingTime).BeginInit();
            ((ISupportInitialize)m_numLoadBalancingCycle).BeginInit();
            SuspendLayout();
            // 
            // m_tableLayoutMain
            // 
            m_tableLayoutMain.ColumnCount = 3;
            // Three columns, but both children span all three, so only the combined width matters
            // for them.
            m_tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 76F));
            m_tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 344F));
            m_tableLayoutMain.Controls.Add(m_panelButtons, 0, 1);
            m_tableLayoutMain.Controls.Add(m_panelMain, 0, 0);
            m_tableLayoutMain.Dock = DockStyle.Fill;
            m_tableLayoutMain.Location = new Point(0, 0);
            m_tableLayoutMain.Name = "m_tableLayoutMain";
            m_tableLayoutMain.RowCount = 2;
            m_tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // Row 0 stretches; row 1 is a fixed 40-pixel strip for the buttons.
            m_tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            m_tableLayoutMain.Size = new Size(717, 328);
            m_tableLayoutMain.TabIndex = 0;
            // 
            // m_panelButtons
            // 
            m_tableLayoutMain.SetColumnSpan(m_panelButtons, 3);
            m_panelButtons.Controls.Add(M_butHelp);
            m_panelButtons.Controls.Add(m_butCancel);
            m_panelButtons.Controls.Add(m_butOK);
            m_panelButtons.Dock = DockStyle.Fill;
            m_panelButtons.Location = new Point(3, 291);
            m_panelButtons.Name = "m_panelButtons";
            m_panelButtons.Size = new Size(711, 34);
            m_panelButtons.TabIndex = 1;
            // 
            // M_butHelp
            // 
            M_butHelp.Anchor = AnchorStyles.Right;
            M_butHelp.FlatStyle = FlatStyle.System;
            M_butHelp.Image = Images.help;
            M_butHelp.ImeMode = ImeMode.NoControl;
            M_butHelp.Location = new Point(505, 6);
            M_butHelp.Margin = new Padding(4);
            M_butHelp.Name = "M_butHelp";
            M_butHelp.Size = new Size(30, 25);
            M_butHelp.TabIndex = 2;
            M_butHelp.TabStop = false;
            M_butHelp.TextImageRelation = TextImageRelation.ImageAboveText;
            M_butHelp.UseVisualStyleBackColor = true;
            // CustomizeUI later hides this button.
            M_butHelp.Click += M_butHelp_Click;
            // 
            // m_butCancel
            // 
            m_butCancel.Anchor = AnchorStyles.Right;
            // A DialogResult on the button lets a modal caller tell Cancel from OK.
            m_butCancel.DialogResult = DialogResult.Cancel;
            m_butCancel.FlatStyle = FlatStyle.System;
            m_butCancel.ImeMode = ImeMode.NoControl;
            m_butCancel.Location = new Point(628, 6);
            m_butCancel.Name = "m_butCancel";
            m_butCancel.Size = new Size(80, 25);
            m_butCancel.TabIndex = 4;
            m_butCancel.UseVisualStyleBackColor = true;
            m_butCancel.Click += BtCancel_Click;
            // 
            // m_butOK
            // 
            m_butOK.Anchor = AnchorStyles.Right;
            m_butOK.DialogResult = DialogResult.OK;
            m_butOK.FlatStyle = FlatStyle.System;
            m_butOK.ImeMode = ImeMode.NoControl;
            m_butOK.Location = new Point(542, 6);
            m_butOK.Name = "m_butOK";
            m_butOK.Size = new Size(80, 25);
            m_butOK.TabIndex = 3;
            m_butOK.UseVisualStyleBackColor = true;
            m_butOK.Click += BtOk_Click;
            // 
            // m_panelMain
            // 
            m_panelMain.BackColor = Color.FromArgb(240, 246, 254);
            m_tableLayoutMain.SetColumnSpan(m_panelMain, 3);
            m_panelMain.Controls.Add(m_tableLayoutContent);
            m_panelMain.Dock = DockStyle.Fill;
            m_panelMain.Location = new Point(3, 3);
            m_panelMain.Name = "m_panelMain";
            m_panelMain.Size = new Size(711, 282);
            m_panelMain.TabIndex = 0;
            // 
            // m_tableLayoutContent
            // 
            m_tableLayoutContent.ColumnCount = 5;
            // Column 1 holds the picture and column 3 the values grid; columns 0, 2 and 4 are
            // spacing.
            m_tableLayoutContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            m_tableLayoutContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            m_tableLayoutContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            m_tableLayoutContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_tableLayoutContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            m_tableLayoutContent.Controls.Add(m_pictureBox, 1, 1);
            m_tableLayoutContent.Controls.Add(m_tableLayoutValues, 3, 1);
            m_tableLayoutContent.Dock = DockStyle.Fill;
            m_tableLayoutContent.Location = new Point(0, 0);
            m_tableLayoutContent.Margin = new Padding(18, 3, 3, 3);
            m_tableLayoutContent.Name = "m_tableLayoutContent";
            m_tableLayoutContent.RowCount = 3;
            m_tableLayoutContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            m_tableLayoutContent.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_tableLayoutContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            m_tableLayoutContent.Size = new Size(711, 282);
            m_tableLayoutContent.TabIndex = 16;
            // 
            // m_pictureBox
            // 
            m_pictureBox.Dock = DockStyle.Fill;
            m_pictureBox.Image = (Image)resources.GetObject("m_pictureBox.Image");
            m_pictureBox.Location = new Point(23, 13);
            m_pictureBox.Name = "m_pictureBox";
            m_pictureBox.Size = new Size(114, 256);
            m_pictureBox.TabIndex = 0;
            m_pictureBox.TabStop = false;
            // 
            // m_tableLayoutValues
            // 
            m_tableLayoutValues.ColumnCount = 7;
            // Column 0 holds the 4-pixel colour strips, column 1 is spacing, column 2 the stage
            // labels, and columns 3 to 6 the start, end, duration and cycle values.
            m_tableLayoutValues.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 4F));
            m_tableLayoutValues.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            m_tableLayoutValues.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32F));
            m_tableLayoutValues.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17F));
            m_tableLayoutValues.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17F));
            m_tableLayoutValues.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17F));
            m_tableLayoutValues.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17F));
            // Grid positions are given as (column, row). Rows 2 to 6 carry m_labEqualCharge,
            // m_labFullCharge, m_labFloatCharge, M_labUEndLoad and M_labIEndLoad in column 2; row
            // 0 holds the headers and row 1 the separator. Row 6 starts at the editable
            // m_numStartMin, while rows 5, 3 and 2 show their start in a label fed by RedrawPv21y.
            m_tableLayoutValues.Controls.Add(m_panelColorEqual, 0, 2);
            m_tableLayoutValues.Controls.Add(m_panelColorUEnd, 0, 5);
            m_tableLayoutValues.Controls.Add(m_numStartMin, 3, 6);
            m_tableLayoutValues.Controls.Add(m_numHighLoadStop, 4, 5);
            m_tableLayoutValues.Controls.Add(m_numEndStart, 4, 6);
            m_tableLayoutValues.Controls.Add(m_numHighLoadTime, 5, 5);
            m_tableLayoutValues.Controls.Add(m_numLowLoadStop, 3, 4);
            m_tableLayoutValues.Controls.Add(m_numFullLoadStop, 4, 3);
            m_tableLayoutValues.Controls.Add(m_numLoadBalancingStop, 4, 2);
            m_tableLayoutValues.Controls.Add(m_numFullLoadTime, 5, 3);
            m_tableLayoutValues.Controls.Add(m_numFullLoadCycle, 6, 3);
            m_tableLayoutValues.Controls.Add(m_numLoadBalancingTime, 5, 2);
            m_tableLayoutValues.Controls.Add(m_numLoadBalancingCycle, 6, 2);
            m_tableLayoutValues.Controls.Add(m_labEqualCharge, 2, 2);
            m_tableLayoutValues.Controls.Add(m_labFullCharge, 2, 3);
            m_tableLayoutValues.Controls.Add(m_labFloatCharge, 2, 4);
            m_tableLayoutValues.Controls.Add(M_labUEndLoad, 2, 5);
            m_tableLayoutValues.Controls.Add(M_labIEndLoad, 2, 6);
            m_tableLayoutValues.Controls.Add(M_labStartMin, 3, 0);
            m_tableLayoutValues.Controls.Add(M_labEndStart, 4, 0);
            m_tableLayoutValues.Controls.Add(M_labDurationStart, 5, 0);
            m_tableLayoutValues.Controls.Add(M_labCycleStart, 6, 0);
            m_tableLayoutValues.Controls.Add(m_panelSeparator, 0, 1);
            m_tableLayoutValues.Controls.Add(M_labU0_value, 3, 5);
            m_tableLayoutValues.Controls.Add(M_labMinU0_value, 3, 3);
            m_tableLayoutValues.Controls.Add(M_labMinU1_value, 3, 2);
            m_tableLayoutValues.Controls.Add(m_panelColorIEnd, 0, 6);
            m_tableLayoutValues.Controls.Add(m_panelColorFull, 0, 3);
            m_tableLayoutValues.Dock = DockStyle.Fill;
            m_tableLayoutValues.Location = new Point(183, 13);
            m_tableLayoutValues.Name = "m_tableLayoutValues";
            m_tableLayoutValues.RowCount = 8;
            // After the 1-pixel separator row, seven percentage rows of 14.28571 each share the
            // height (7 × 14.28571 ≈ 100). Row 7 holds no control.
            m_tableLayoutValues.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
            m_tableLayoutValues.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            m_tableLayoutValues.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
            m_tableLayoutValues.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
            m_tableLayoutValues.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
            m_tableLayoutValues.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
            m_tableLayoutValues.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
            m_tableLayoutValues.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
            m_tableLayoutValues.Size = new Size(505, 256);
            m_tableLayoutValues.TabIndex = 1;
            // 
            // m_panelColorEqual
            // 
            m_panelColorEqual.BackColor = Color.FromArgb(169, 234, 163);
            m_panelColorEqual.Dock = DockStyle.Fill;
            m_panelColorEqual.Location = new Point(0, 42);
            m_panelColorEqual.Margin = new Padding(0, 5, 0, 5);
            m_panelColorEqual.Name = "m_panelColorEqual";
            m_panelColorEqual.Size = new Size(4, 26);
            m_panelColorEqual.TabIndex = 18;
            // 
            // m_panelColorUEnd
            // 
            m_panelColorUEnd.BackColor = Color.FromArgb(250, 242, 95);
            m_panelColorUEnd.Dock = DockStyle.Fill;
            m_panelColorUEnd.Location = new Point(0, 150);
            m_panelColorUEnd.Margin = new Padding(0, 5, 0, 5);
            m_panelColorUEnd.Name = "m_panelColorUEnd";
            m_panelColorUEnd.Size = new Size(4, 26);
            m_panelColorUEnd.TabIndex = 16;
            // 
            // m_numStartMin
            // 
            m_numStartMin.Anchor = AnchorStyles.Right;
            m_numStartMin.BorderStyle = BorderStyle.None;
            m_numStartMin.Location = new Point(192, 191);
            m_numStartMin.Name = "m_numStartMin";
            m_numStartMin.Size = new Size(61, 16);
            m_numStartMin.TabIndex = 9;
            m_numStartMin.TextAlign = HorizontalAlignment.Right;
            // The decimal is written through the int[] bits constructor: the low, middle and high
            // 32 bits, then a flags word with sign and scale, so { 20, 0, 0, 0 } is 20. DataToUi
            // overwrites these defaults.
            m_numStartMin.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // The handler is attached after the default Value, so setting the default raises
            // nothing. The same order holds for every editor below that gets a handler.
            m_numStartMin.ValueChanged += udnLadenM_ValueChanged;
            // 
            // m_numHighLoadStop
            // 
            m_numHighLoadStop.Anchor = AnchorStyles.Right;
            m_numHighLoadStop.BorderStyle = BorderStyle.None;
            m_numHighLoadStop.Location = new Point(274, 155);
            m_numHighLoadStop.Name = "m_numHighLoadStop";
            m_numHighLoadStop.Size = new Size(61, 16);
            m_numHighLoadStop.TabIndex = 7;
            m_numHighLoadStop.TextAlign = HorizontalAlignment.Right;
            m_numHighLoadStop.Value = new decimal(new int[] { 90, 0, 0, 0 });
            m_numHighLoadStop.ValueChanged += m_numMinU0_ValueChanged;
            // 
            // m_numEndStart
            // 
            m_numEndStart.Anchor = AnchorStyles.Right;
            m_numEndStart.BorderStyle = BorderStyle.None;
            m_numEndStart.Location = new Point(274, 191);
            m_numEndStart.Name = "m_numEndStart";
            m_numEndStart.Size = new Size(61, 16);
            m_numEndStart.TabIndex = 10;
            m_numEndStart.TextAlign = HorizontalAlignment.Right;
            m_numEndStart.Value = new decimal(new int[] { 80, 0, 0, 0 });
            m_numEndStart.ValueChanged += m_numU0_ValueChanged;
            // 
            // m_numHighLoadTime
            // 
            m_numHighLoadTime.Anchor = AnchorStyles.Right;
            m_numHighLoadTime.BorderStyle = BorderStyle.None;
            m_numHighLoadTime.Location = new Point(356, 155);
            // Boost duration is capped at 10 here; DataToUi raises this cap if a stored value is
            // larger.
            m_numHighLoadTime.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            m_numHighLoadTime.Name = "m_numHighLoadTime";
            m_numHighLoadTime.Size = new Size(61, 16);
            m_numHighLoadTime.TabIndex = 8;
            m_numHighLoadTime.TextAlign = HorizontalAlignment.Right;
            m_numHighLoadTime.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // m_numLowLoadStop
            // 
            m_numLowLoadStop.Anchor = AnchorStyles.Right;
            m_numLowLoadStop.BorderStyle = BorderStyle.None;
            m_numLowLoadStop.Location = new Point(192, 119);
            m_numLowLoadStop.Name = "m_numLowLoadStop";
            m_numLowLoadStop.Size = new Size(61, 16);
            m_numLowLoadStop.TabIndex = 6;
            m_numLowLoadStop.TextAlign = HorizontalAlignment.Right;
            // No ValueChanged handler is attached to the float-charge editor, so changing it
            // refreshes neither labels nor ranges.
            m_numLowLoadStop.Value = new decimal(new int[] { 96, 0, 0, 0 });
            // 
            // m_numFullLoadStop
            // 
            m_numFullLoadStop.Anchor = AnchorStyles.Right;
            m_numFullLoadStop.BorderStyle = BorderStyle.None;
            m_numFullLoadStop.Location = new Point(274, 83);
            m_numFullLoadStop.Name = "m_numFullLoadStop";
            m_numFullLoadStop.Size = new Size(61, 16);
            m_numFullLoadStop.TabIndex = 3;
            m_numFullLoadStop.TextAlign = HorizontalAlignment.Right;
            m_numFullLoadStop.Value = new decimal(new int[] { 97, 0, 0, 0 });
            m_numFullLoadStop.ValueChanged += M_numU1MinU0_ValueChanged;
            // 
            // m_numLoadBalancingStop
            // 
            m_numLoadBalancingStop.Anchor = AnchorStyles.Right;
            m_numLoadBalancingStop.BorderStyle = BorderStyle.None;
            m_numLoadBalancingStop.Location = new Point(274, 47);
            m_numLoadBalancingStop.Name = "m_numLoadBalancingStop";
            m_numLoadBalancingStop.Size = new Size(61, 16);
            m_numLoadBalancingStop.TabIndex = 0;
            m_numLoadBalancingStop.TextAlign = HorizontalAlignment.Right;
            m_numLoadBalancingStop.Value = new decimal(new int[] { 100, 0, 0, 0 });
            m_numLoadBalancingStop.ValueChanged += M_numMinU1_ValueChanged;
            // 
            // m_numFullLoadTime
            // 
            m_numFullLoadTime.Anchor = AnchorStyles.Right;
            m_numFullLoadTime.BorderStyle = BorderStyle.None;
            m_numFullLoadTime.Location = new Point(356, 83);
            // Full-charge duration is capped at 20, equalisation duration at 24 and both cycle
            // counts at 365. DataToUi widens any of these caps for larger stored values.
            m_numFullLoadTime.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            m_numFullLoadTime.Name = "m_numFullLoadTime";
            m_numFullLoadTime.Size = new Size(61, 16);
            m_numFullLoadTime.TabIndex = 4;
            m_numFullLoadTime.TextAlign = HorizontalAlignment.Right;
            m_numFullLoadTime.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // m_numFullLoadCycle
            // 
            m_numFullLoadCycle.Anchor = AnchorStyles.Right;
            m_numFullLoadCycle.BorderStyle = BorderStyle.None;
            m_numFullLoadCycle.Location = new Point(440, 83);
            m_numFullLoadCycle.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            m_numFullLoadCycle.Name = "m_numFullLoadCycle";
            m_numFullLoadCycle.Size = new Size(62, 16);
            m_numFullLoadCycle.TabIndex = 5;
            m_numFullLoadCycle.TextAlign = HorizontalAlignment.Right;
            m_numFullLoadCycle.Value = new decimal(new int[] { 14, 0, 0, 0 });
            // 
            // m_numLoadBalancingTime
            // 
            m_numLoadBalancingTime.Anchor = AnchorStyles.Right;
            m_numLoadBalancingTime.BorderStyle = BorderStyle.None;
            m_numLoadBalancingTime.Location = new Point(356, 47);
            m_numLoadBalancingTime.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            m_numLoadBalancingTime.Name = "m_numLoadBalancingTime";
            m_numLoadBalancingTime.Size = new Size(61, 16);
            m_numLoadBalancingTime.TabIndex = 1;
            m_numLoadBalancingTime.TextAlign = HorizontalAlignment.Right;
            m_numLoadBalancingTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // m_numLoadBalancingCycle
            // 
            m_numLoadBalancingCycle.Anchor = AnchorStyles.Right;
            m_numLoadBalancingCycle.BorderStyle = BorderStyle.None;
            m_numLoadBalancingCycle.Location = new Point(440, 47);
            m_numLoadBalancingCycle.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            m_numLoadBalancingCycle.Name = "m_numLoadBalancingCycle";
            m_numLoadBalancingCycle.Size = new Size(62, 16);
            m_numLoadBalancingCycle.TabIndex = 2;
            m_numLoadBalancingCycle.TextAlign = HorizontalAlignment.Right;
            m_numLoadBalancingCycle.Value = new decimal(new int[] { 180, 0, 0, 0 });
            // 
            // m_labEqualCharge
            // 
            m_labEqualCharge.AutoSize = true;
            m_labEqualCharge.Dock = DockStyle.Fill;
            m_labEqualCharge.Location = new Point(22, 40);
            m_labEqualCharge.Margin = new Padding(3);
            m_labEqualCharge.Name = "m_labEqualCharge";
            m_labEqualCharge.Size = new Size(149, 30);
            m_labEqualCharge.TabIndex = 1;
            m_labEqualCharge.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_labFullCharge
            // 
            m_labFullCharge.AutoSize = true;
            m_labFullCharge.Dock = DockStyle.Fill;
            m_labFullCharge.ImeMode = ImeMode.NoControl;
            m_labFullCharge.Location = new Point(22, 76);
            m_labFullCharge.Margin = new Padding(3);
            m_labFullCharge.Name = "m_labFullCharge";
            m_labFullCharge.Size = new Size(149, 30);
            m_labFullCharge.TabIndex = 1;
            m_labFullCharge.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_labFloatCharge
            // 
            m_labFloatCharge.AutoSize = true;
            m_labFloatCharge.Dock = DockStyle.Fill;
            m_labFloatCharge.ImeMode = ImeMode.NoControl;
            m_labFloatCharge.Location = new Point(22, 112);
            m_labFloatCharge.Margin = new Padding(3);
            m_labFloatCharge.Name = "m_labFloatCharge";
            m_labFloatCharge.Size = new Size(149, 30);
            m_labFloatCharge.TabIndex = 1;
            m_labFloatCharge.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // M_labUEndLoad
            // 
            M_labUEndLoad.AutoSize = true;
            M_labUEndLoad.Dock = DockStyle.Fill;
            M_labUEndLoad.ImeMode = ImeMode.NoControl;
            M_labUEndLoad.Location = new Point(22, 148);
            M_labUEndLoad.Margin = new Padding(3);
            M_labUEndLoad.Name = "M_labUEndLoad";
            M_labUEndLoad.Size = new Size(149, 30);
            M_labUEndLoad.TabIndex = 1;
            M_labUEndLoad.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // M_labIEndLoad
            // 
            M_labIEndLoad.AutoSize = true;
            M_labIEndLoad.Dock = DockStyle.Fill;
            M_labIEndLoad.ImeMode = ImeMode.NoControl;
            M_labIEndLoad.Location = new Point(22, 184);
            M_labIEndLoad.Margin = new Padding(3);
            M_labIEndLoad.Name = "M_labIEndLoad";
            M_labIEndLoad.Size = new Size(149, 30);
            M_labIEndLoad.TabIndex = 1;
            M_labIEndLoad.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // M_labStartMin
            // 
            M_labStartMin.AutoSize = true;
            M_labStartMin.Dock = DockStyle.Fill;
            M_labStartMin.ImeMode = ImeMode.NoControl;
            M_labStartMin.Location = new Point(177, 3);
            M_labStartMin.Margin = new Padding(3);
            M_labStartMin.Name = "M_labStartMin";
            M_labStartMin.Size = new Size(76, 30);
            M_labStartMin.TabIndex = 1;
            M_labStartMin.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // M_labEndStart
            // 
            M_labEndStart.AutoSize = true;
            M_labEndStart.Dock = DockStyle.Fill;
            M_labEndStart.ImeMode = ImeMode.NoControl;
            M_labEndStart.Location = new Point(259, 3);
            M_labEndStart.Margin = new Padding(3);
            M_labEndStart.Name = "M_labEndStart";
            M_labEndStart.Size = new Size(76, 30);
            M_labEndStart.TabIndex = 1;
            M_labEndStart.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // M_labDurationStart
            // 
            M_labDurationStart.AutoSize = true;
            M_labDurationStart.Dock = DockStyle.Fill;
            M_labDurationStart.ImeMode = ImeMode.NoControl;
            M_labDurationStart.Location = new Point(341, 3);
            M_labDurationStart.Margin = new Padding(3);
            M_labDurationStart.Name = "M_labDurationStart";
            M_labDurationStart.Size = new Size(76, 30);
            M_labDurationStart.TabIndex = 1;
            M_labDurationStart.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // M_labCycleStart
            // 
            M_labCycleStart.AutoSize = true;
            M_labCycleStart.Dock = DockStyle.Fill;
            M_labCycleStart.ImeMode = ImeMode.NoControl;
            M_labCycleStart.Location = new Point(423, 3);
            M_labCycleStart.Margin = new Padding(3);
            M_labCycleStart.Name = "M_labCycleStart";
            M_labCycleStart.Size = new Size(79, 30);
            M_labCycleStart.TabIndex = 1;
            M_labCycleStart.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // m_panelSeparator
            // 
            m_panelSeparator.BackColor = SystemColors.ControlDarkDark;
            // Spans all seven columns to draw a 1-pixel line under the headers.
            m_tableLayoutValues.SetColumnSpan(m_panelSeparator, 7);
            m_panelSeparator.Dock = DockStyle.Fill;
            m_panelSeparator.Location = new Point(0, 36);
            m_panelSeparator.Margin = new Padding(0);
            m_panelSeparator.Name = "m_panelSeparator";
            m_panelSeparator.Size = new Size(505, 1);
            m_panelSeparator.TabIndex = 11;
            // 
            // M_labU0_value
            // 
            M_labU0_value.AutoSize = true;
            M_labU0_value.Dock = DockStyle.Fill;
            M_labU0_value.Location = new Point(177, 148);
            M_labU0_value.Margin = new Padding(3);
            M_labU0_value.Name = "M_labU0_value";
            M_labU0_value.Size = new Size(76, 30);
            M_labU0_value.TabIndex = 12;
            M_labU0_value.TextAlign = ContentAlignment.MiddleRight;
            // 
            // M_labMinU0_value
            // 
            M_labMinU0_value.AutoSize = true;
            M_labMinU0_value.Dock = DockStyle.Fill;
            M_labMinU0_value.Location = new Point(177, 76);
            M_labMinU0_value.Margin = new Padding(3);
            M_labMinU0_value.Name = "M_labMinU0_value";
            M_labMinU0_value.Size = new Size(76, 30);
            M_labMinU0_value.TabIndex = 13;
            M_labMinU0_value.TextAlign = ContentAlignment.MiddleRight;
            // 
            // M_labMinU1_value
            // 
            M_labMinU1_value.AutoSize = true;
            M_labMinU1_value.Dock = DockStyle.Fill;
            M_labMinU1_value.Location = new Point(177, 40);
            M_labMinU1_value.Margin = new Padding(3);
            M_labMinU1_value.Name = "M_labMinU1_value";
            M_labMinU1_value.Size = new Size(76, 30);
            M_labMinU1_value.TabIndex = 14;
            M_labMinU1_value.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_panelColorIEnd
            // 
            m_panelColorIEnd.BackColor = Color.FromArgb(255, 201, 105);
            m_panelColorIEnd.Dock = DockStyle.Fill;
            m_panelColorIEnd.Location = new Point(0, 186);
            m_panelColorIEnd.Margin = new Padding(0, 5, 0, 5);
            m_panelColorIEnd.Name = "m_panelColorIEnd";
            m_panelColorIEnd.Size = new Size(4, 26);
            m_panelColorIEnd.TabIndex = 15;
            // 
            // m_panelColorFull
            // 
            m_panelColorFull.BackColor = Color.FromArgb(200, 247, 128);
            m_panelColorFull.Dock = DockStyle.Fill;
            m_panelColorFull.Location = new Point(0, 78);
            m_panelColorFull.Margin = new Padding(0, 5, 0, 5);
            m_panelColorFull.Name = "m_panelColorFull";
            m_panelColorFull.Size = new Size(4, 26);
            m_panelColorFull.TabIndex = 17;
            // 
            // FormLadestrategieBatterie
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(717, 328);
            Controls.Add(m_tableLayoutMain);
            // A fixed-size dialog without minimize and maximize boxes, centred on its parent.
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(575, 130);
            Name = "FormLadestrategieBatterie";
            ShowIcon = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            HelpRequested += m_panelMain_HelpRequested;
            m_tableLayoutMain.ResumeLayout(false);
            m_panelButtons.ResumeLayout(false);
            m_panelMain.ResumeLayout(false);
            m_tableLayoutContent.ResumeLayout(false);
            ((ISupportInitialize)m_pictureBox).EndInit();
            m_tableLayoutValues.ResumeLayout(false);
            m_tableLayoutValues.PerformLayout();
            ((ISupportInitialize)m_numStartMin).EndInit();
            ((ISupportInitialize)m_numHighLoadStop).EndInit();
            ((ISupportInitialize)m_numEndStart).EndInit();
            ((ISupportInitialize)m_numHighLoadTime).EndInit();
            ((ISupportInitialize)m_numLowLoadStop).EndInit();
            ((ISupportInitialize)m_numFullLoadStop).EndInit();
            ((ISupportInitialize)m_numLoadBalancingStop).EndInit();
            ((ISupportInitialize)m_numFullLoadTime).EndInit();
            ((ISupportInitialize)m_numFullLoadCycle).EndInit();
            ((ISupportInitialize)m_numLoadBalancingTime).EndInit();
            ((ISupportInitialize)m_numLoadBalancingCycle).EndInit();
            // ResumeLayout(false) resumes without forcing a layout pass now; layout happens when
            // the form is shown.
            ResumeLayout(false);
        }

        #endregion designer
    }
}
