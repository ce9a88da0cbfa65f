/*
 * Dialog for editing a battery charging strategy: threshold values, durations and cycle counts for
 * several charging phases, each in a numeric editor. Both constructors fill a
 * DbBatterySystemViewModel (the second copies it from a cluster's off-grid battery data) and load
 * it into the editors with _dontUpdate raised. The flag is then cleared and the chained editor
 * limits are computed once. After that, ValueChanged on five of the editors recomputes those
 * limits so the thresholds stay ordered up to 100. Only OK writes the editor values back; the
 * caller calls Initialize to apply read-only mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.PV.Contracts;
using QuareTix.PV.Main.ProgramConfiguration;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI
{
    public class FormLadestrategieBatterie : Form
    {
        #region Fields

        /// <summary>
        /// The settings being edited and the target of SaveData. With the cluster constructor this
        /// is a private copy, so edits reach the caller only through _clusterModel.
        /// </summary>
        private readonly DbBatterySystemViewModel _batterie;

        /// <summary>
        /// Datenmodell für die Cluster-Datenklasse:
        /// </summary>
        private readonly ClusterModel _clusterModel;

        /// <summary>
        /// True while SetBatterie loads values; the wired ValueChanged handlers return early while
        /// it is set, so limits are never computed from half-loaded editors.
        /// </summary>
        private bool _dontUpdate;

        #endregion

        /// <summary>
        /// The flag is raised before the editors are built and filled, because filling them in
        /// SetBatterie fires their ValueChanged handlers.
        /// </summary>
        public FormLadestrategieBatterie(DbBatterySystemViewModel model)
        {
            _batterie = model;
            _dontUpdate = true;

            ConfigureControls();
            SetBatterie(model);
        }

        /// <summary>
        /// Copies the eleven off-grid battery values into a new view model so both constructors
        /// share the same loading and saving code; the cluster itself is written back only in
        /// SaveData.
        /// </summary>
        public FormLadestrategieBatterie(ClusterModel clusterModel)
        {
            _clusterModel = clusterModel;

            _batterie = new DbBatterySystemViewModel();
            _batterie.SocMin = clusterModel.Data.BatteryOffGridModel.Data.SocMin.Value;
            _batterie.SocBoostStart = clusterModel.Data.BatteryOffGridModel.Data.SocBoostStart.Value;
            _batterie.SocBoostEnd = clusterModel.Data.BatteryOffGridModel.Data.SocBoostEnd.Value;
            _batterie.SocFloatStart = clusterModel.Data.BatteryOffGridModel.Data.SocFloatStart.Value;
            _batterie.SocFullEnd = clusterModel.Data.BatteryOffGridModel.Data.SocFullEnd.Value;
            _batterie.SocEqualEnd = clusterModel.Data.BatteryOffGridModel.Data.SocEqualEnd.Value;
            _batterie.CycleFull = clusterModel.Data.BatteryOffGridModel.Data.ZyklusFull.Value;
            _batterie.CycleEqualisation = clusterModel.Data.BatteryOffGridModel.Data.ZyklusEqual.Value;
            _batterie.BoostDuration = clusterModel.Data.BatteryOffGridModel.Data.TLadeBoost.Value;
            _batterie.DurationFull = clusterModel.Data.BatteryOffGridModel.Data.TLadeFull.Value;
            _batterie.DurationEqualisation = clusterModel.Data.BatteryOffGridModel.Data.TLadeEqual.Value;

            _dontUpdate = true;

            ConfigureControls();
            SetBatterie(_batterie);
        }

        /// <summary>
        /// Neither constructor calls this, so the owner must call it after construction to apply
        /// read-only mode and hide the help button.
        /// </summary>
        public void Initialize()
        {
            SetReadOnly();
        }

        /// <summary>
        /// InitializeComponent must run first so the controls exist before GuiConfig styles them
        /// and resource texts are assigned.
        /// </summary>
        private void ConfigureControls()
        {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);

            ConfigureResourceTexts();
        }

        private void ConfigureResourceTexts()
        {
            Text = Resources.RS_Ladestrategie;

            _btnOk.Text = Resources.RS_OK;
            _btnCancel.Text = Resources.RS_Abbrechen;

            _U0_Ladung.Text = Resources.RS_U0_Ladung;
            _I_Ladung.Text = Resources.RS_I_Ladung;
            _Ausgleichsladung.Text = Resources.RS_Ausgleichsladung;
            _Erhaltungsladung.Text = Resources.RS_Erhaltungsladung;
            _Vollladung.Text = Resources.RS_Vollladung;
            _MinStart.Text = Resources.RS_MinStart + @":";
            _Ende.Text = Resources.RS_Ende + @":";
            _Dauer.Text = Resources.RS_Dauer + @":";
            _Zyklus.Text = Resources.RS_Zyklus + @":";
        }

        /// <summary>
        /// Raised for F1 help requests on the form and wired in InitializeComponent; it opens the
        /// same help page as the help button.
        /// </summary>
        private void IDialogBase_HelpRequested(object sender, HelpEventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// SocMin is assigned without widening the range, unlike the other values, so it must
        /// already fit _nudMinStart's current Minimum..Maximum.
        /// </summary>
        private void SetBatterie(DbBatterySystemViewModel model)
        {
            _nudMinStart.Value = (decimal)model.SocMin;

            SetInitNumericUpDownEntries(model.SocBoostStart, _nudStartBoost);
            SetInitNumericUpDownEntries(model.SocBoostEnd, _nudEndBoost);
            SetInitNumericUpDownEntries(model.BoostDuration, _nudDuerationBoost);

            SetInitNumericUpDownEntries(model.SocFloatStart, _nudStartErhalt);
            SetInitNumericUpDownEntries(model.SocFullEnd, _nudEndErhalt);
            SetInitNumericUpDownEntries(model.DurationFull, _nudDauerErhalt);
            SetInitNumericUpDownEntries(model.CycleFull, _nudZyklusErhalt);

            SetInitNumericUpDownEntries(model.SocEqualEnd, _nudEndEqual);
            SetInitNumericUpDownEntries(model.DurationEqualisation, _nudDauerEqual);
            SetInitNumericUpDownEntries(model.CycleEqualisation, _nudZyklusEqual);

            // Limits are computed only now, with every editor loaded. Otherwise loading
            // SocBoostStart 92 before SocBoostEnd 95 would cap _nudStartBoost at the designer
            // default 90 still held by _nudEndBoost.
            _dontUpdate = false;
            UpdateLabelAndLimits();
        }

        /// <summary>
        /// Widens Minimum or Maximum when the stored value lies outside them, so the value fits the
        /// range before it is assigned. Example: a BoostDuration of 12 against _nudDuerationBoost's
        /// designer Maximum of 10 raises that Maximum to 12.
        /// </summary>
        private static void SetInitNumericUpDownEntries(double val, AlsavexNumericEditor editor)
        {
            // The explicit double-to-decimal conversion throws OverflowException for NaN, infinity
            // or magnitudes beyond decimal's range.
            var dVal = (decimal)val;

            if (dVal > editor.Maximum)
            {
                editor.Maximum = dVal;
            }

            if (dVal < editor.Minimum)
            {
                editor.Minimum = dVal;
            }

            editor.Value = dVal;
        }

        /// <summary>
        /// Shows each end value as the start of the neighbouring row, as the designer places the
        /// labels. _nudStartBoost goes into the _U0_Ladung row, _nudEndBoost into the _Vollladung
        /// row and _nudEndErhalt into the _Ausgleichsladung row.
        /// </summary>
        private void UpdateLabelAndLimits()
        {
            _lblStartBoostVal.Text = _nudStartBoost.Value.ToString();
            _lblEndboostVal.Text = _nudEndBoost.Value.ToString();
            _lblEndErhaltVal.Text = _nudEndErhalt.Value.ToString();

            UpdateLimit();
        }

        /// <summary>
        /// Bounds each threshold editor by its neighbours' current values, keeping MinStart ≤
        /// StartBoost ≤ EndBoost ≤ EndErhalt ≤ EndEqual ≤ 100, with StartErhalt between StartBoost
        /// and EndErhalt. With the designer defaults 20, 80, 90, 97, 100 and 96, the ranges become
        /// 0–80, 20–90, 80–97, 90–100, 97–100 and 80–97.
        /// </summary>
        private void UpdateLimit()
        {
            _nudMinStart.Minimum = 0;
            _nudMinStart.Maximum = _nudStartBoost.Value;

            _nudStartBoost.Minimum = _nudMinStart.Value;
            _nudStartBoost.Maximum = _nudEndBoost.Value;

            _nudEndBoost.Minimum = _nudStartBoost.Value;
            _nudEndBoost.Maximum = _nudEndErhalt.Value;

            _nudEndErhalt.Minimum = _nudEndBoost.Value;
            _nudEndErhalt.Maximum = _nudEndEqual.Value;

            _nudEndEqual.Minimum = _nudEndErhalt.Value;
            _nudEndEqual.Maximum = 100;

            _nudStartErhalt.Minimum = _nudStartBoost.Value;
            _nudStartErhalt.Maximum = _nudEndErhalt.Value;
        }

        /// <summary>
        /// Disables the numeric editors returned by GuiConfig.GetAllControls when the model is
        /// read-only; the help button is hidden in either case.
        /// </summary>
        private void SetReadOnly()
        {
            foreach (var c in GuiConfig.GetAllControls(this).Where(c => c is AlsavexNumericEditor))
            {
                c.Enabled = !_batterie.ReadOnly;
            }

            _btnHelp.Visible = false;
        }

        private void ShowHelp()
        {
            new HelpController().ShowHelp(HelpIDs.BatterySystemOnGrid_ChargingStrategy);
        }

        private void SaveData(DbBatterySystemViewModel target)
        {
            target.SocMin = _nudMinStart.Value.ToDouble();
            target.SocBoostStart = _nudStartBoost.Value.ToDouble();
            target.SocBoostEnd = _nudEndBoost.Value.ToDouble();
            target.BoostDuration = _nudDuerationBoost.Value.ToInt();
            target.SocFloatStart = _nudStartErhalt.Value.ToDouble();
            target.SocFullEnd = _nudEndErhalt.Value.ToDouble();
            target.DurationFull = _nudDauerErhalt.Value.ToInt();
            target.CycleFull = _nudZyklusErhalt.Value.ToInt();
            target.SocEqualEnd = _nudEndEqual.Value.ToDouble();
            target.DurationEqualisation = _nudDauerEqual.Value.ToInt();
            target.CycleEqualisation = _nudZyklusEqual.Value.ToInt();

            if (_clusterModel != null)
            {
                _clusterModel.Data.BatteryOffGridModel.Data.SocMin.Value = target.SocMin;
                _clusterModel.Data.BatteryOffGridModel.Data.SocBoostStart.Value = target.SocBoostStart;
                _clusterModel.Data.BatteryOffGridModel.Data.SocBoostEnd.Value = target.SocBoostEnd;
                _clusterModel.Data.BatteryOffGridModel.Data.SocFloatStart.Value = target.SocFloatStart;
                _clusterModel.Data.BatteryOffGridModel.Data.SocFullEnd.Value = target.SocFullEnd;
                _clusterModel.Data.BatteryOffGridModel.Data.SocEqualEnd.Value = target.SocEqualEnd;
                _clusterModel.Data.BatteryOffGridModel.Data.ZyklusFull.Value = target.CycleFull;
                _clusterModel.Data.BatteryOffGridModel.Data.ZyklusEqual.Value = target.CycleEqualisation;
                _clusterModel.Data.BatteryOffGridModel.Data.TLadeBoost.Value = target.BoostDuration;
                _clusterModel.Data.BatteryOffGridModel.Data.TLadeFull.Value = target.DurationFull;
                _clusterModel.Data.BatteryOffGridModel.Data.TLadeEqual.Value = target.DurationEqualisation;
            }
        }

        #region ButtonsClicked
        /// <summary>
        /// The designer sets _btnOk.DialogResult to OK, so a caller using ShowDialog gets OK with
        /// the values already saved.
        /// </summary>
        private void _btnOk_Click(object sender, EventArgs e)
        {
            SaveData(_batterie);
            Close();
        }

        /// <summary>
        /// Nothing is saved, so _batterie and the cluster keep their original values.
        /// </summary>
        private void _btnCancel_Click(object sender, EventArgs e)
        {
            Close(); // dadurch Dialogresult.Cancel
        }

        private void _btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }
        #endregion

        #region Changes
        private void _nudEndBoost_ValueChanged(object sender, EventArgs e)
        {
            if (_nudEndBoost.Value > _nudStartErhalt.Value || _nudEndBoost.Value < _nudStartBoost.Value)
            {
                _nudEndBoost.Value = (decimal) _batterie.SocBoostEnd;
            }
        }

        /// <summary>
        /// Wired to _nudEndBoost in InitializeComponent, not to _nudStartBoost; it refreshes the
        /// mirrored labels and the limits once loading is done.
        /// </summary>
        private void _nudStartBoost_ValueChanged(object sender, EventArgs e)
        {
            if (_dontUpdate)
            {
                return;
            }

            UpdateLabelAndLimits();
        }

        private void _nudStartErhalt_ValueChanged(object sender, EventArgs e)
        {
            if (_nudStartBoost.Value > _nudEndBoost.Value || _nudStartBoost.Value < _nudMinStart.Value)
            {
                _nudStartBoost.Value = (decimal) _batterie.SocBoostStart;
            }
        }

        /// <summary>
        /// This is _nudStartBoost's ValueChanged handler, and it does the same work as the one
        /// above.
        /// </summary>
        private void _nudStartBoost_ValueChanged_2(object sender, EventArgs e)
        {
            if (_dontUpdate)
            {
                return;
            }

            UpdateLabelAndLimits();
        }

        private void _nudMinStart_ValueChanged(object sender, EventArgs e)
        {
            if (_nudMinStart.Value > _nudStartBoost.Value)
            {
                _nudMinStart.Value = (decimal) _batterie.SocMin;
            }
        }

        private void _nudEndEqual_ValueChanged(object sender, EventArgs e)
        {
            if (_nudEndEqual.Value < _nudEndErhalt.Value)
            {
                _nudEndEqual.Value = (decimal) _batterie.SocEqualEnd;
            }
        }

        private void _nudStartErhalt_ValueChanged_2(object sender, EventArgs e)
        {
            if (_nudStartErhalt.Value > _nudEndErhalt.Value || _nudStartErhalt.Value < _nudEndBoost.Value)
            {
                _nudStartErhalt.Value = (decimal) _batterie.SocFloatStart;
            }
        }

        private void _nudEndErhalt_ValueChanged(object sender, EventArgs e)
        {
            if (_nudEndErhalt.Value > _nudEndEqual.Value || _nudEndErhalt.Value < _nudStartErhalt.Value)
            {
                _nudEndErhalt.Value = (decimal) _batterie.SocFullEnd;
            }
        }

        /// <summary>
        /// Handler for _nudEndErhalt, whose value is mirrored into _lblEndErhaltVal and bounds
        /// _nudEndBoost, _nudEndEqual and _nudStartErhalt.
        /// </summary>
        private void _nudEndErhalt_ValueChanged_2(object sender, EventArgs e)
        {
            if (_dontUpdate)
            {
                return;
            }

            UpdateLabelAndLimits();
        }

        /// <summary>
        /// Wired to _nudMinStart despite its name; it only recomputes limits because _nudMinStart
        /// has no mirrored label.
        /// </summary>
        private void _nudEndErhalt_ValueChanged_3(object sender, EventArgs e)
        {
            if (_dontUpdate)
            {
                return;
            }

            UpdateLimit();
        }

        /// <summary>
        /// Handler for _nudEndEqual; recomputing limits lets _nudEndErhalt's Maximum follow it.
        /// </summary>
        private void _nudEndEqual_ValueChanged_2(object sender, EventArgs e)
        {
            if (_dontUpdate)
            {
                return;
            }

            UpdateLimit();
        }
        #endregion

        #region Designer

        private IContainer components;
        private TableLayoutPanel _tableLayoutMain;
        private Panel _panelButtons;
        private Button _btnCancel;
        private Button _btnOk;
        private Panel _panelContent;
        private Button _btnHelp;
        private TableLayoutPanel _tableLayoutContent;
        private PictureBox _pictureBox;
        private TableLayoutPanel _tableLayoutValues;
        private AlsavexNumericEditor _nudMinStart;
        private AlsavexNumericEditor _nudStartBoost;
        private AlsavexNumericEditor _nudEndBoost;
        private AlsavexNumericEditor _nudDuerationBoost;
        private AlsavexNumericEditor _nudStartErhalt;
        private AlsavexNumericEditor _nudEndErhalt;
        private AlsavexNumericEditor _nudDauerErhalt;
        private AlsavexNumericEditor _nudZyklusErhalt;
        private AlsavexNumericEditor _nudEndEqual;
        private AlsavexNumericEditor _nudDauerEqual;
        private AlsavexNumericEditor _nudZyklusEqual;
        private Label _Ausgleichsladung;
        private Label _Vollladung;
        private Label _Erhaltungsladung;
        private Label _U0_Ladung;
        private Label _I_Ladung;
        private Label _MinStart;
        private Label _Ende;
        private Label _Dauer;
        private Label _Zyklus;
        private Panel _separator;
        /// <summary>
        /// These three labels are filled by UpdateLabelAndLimits with the current values of three
        /// editors.
        /// </summary>
        private Label _lblStartBoostVal;
        private Label _lblEndboostVal;
        private Label _lblEndErhaltVal;
        private Panel _panelColorEqual;
        private Panel _panelColorU0;
        private Panel _panelColorI;
        private Panel _panelColorFull;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Each editor's designer Value is set before its ValueChanged subscription, so these
        /// defaults fire no handler. Only _nudMinStart, _nudEndBoost, _nudStartBoost, _nudEndErhalt
        /// and _nudEndEqual get handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(FormLadestrategieBatterie));
            _tableLayoutMain = new TableLayoutPanel();
            _panelButtons = new Panel();
            _btnHelp = new Button();
            _btnCancel = new Button();
            _btnOk = new Button();
            _panelContent = new Panel();
            _tableLayoutContent = new TableLayoutPanel();
            _pictureBox = new PictureBox();
            _tableLayoutValues = new TableLayoutPanel();
            _panelColorEqual = new Panel();
            _panelColorU0 = new Panel();
            _nudMinStart = new AlsavexNumericEditor();
            _nudEndBoost = new AlsavexNumericEditor();
            _nudStartBoost = new AlsavexNumericEditor();
            _nudDuerationBoost = new AlsavexNumericEditor();
            _nudStartErhalt = new AlsavexNumericEditor();
            _nudEndErhalt = new AlsavexNumericEditor();
            _nudEndEqual = new AlsavexNumericEditor();
            _nudDauerErhalt = new AlsavexNumericEditor();
            _nudZyklusErhalt = new AlsavexNumericEditor();
            _nudDauerEqual = new AlsavexNumericEditor();
            _nudZyklusEqual = new AlsavexNumericEditor();
            _Ausgleichsladung = new Label();
            _Vollladung = new Label();
            _Erhaltungsladung = new Label();
            _U0_Ladung = new Label();
            _I_Ladung = new Label();
            _MinStart = new Label();
            _Ende = new Label();
            _Dauer = new Label();
            _Zyklus = new Label();
            _separator = new Panel();
            _lblStartBoostVal = new Label();
            _lblEndboostVal = new Label();
            _lblEndErhaltVal = new Label();
            _panelColorI = new Panel();
            _panelColorFull = new Panel();
            _tableLayoutMain.SuspendLayout();
            _panelButtons.SuspendLayout();
            _panelContent.SuspendLayout();
            _tableLayoutContent.SuspendLayout();
            ((ISupportInitialize)_pictureBox).BeginInit();
            _tableLayoutValues.SuspendLayout();
            ((ISupportInitialize)_nudMinStart).BeginInit();
            ((ISupportInitialize)_nudEndBoost).BeginInit();
            ((ISupportInitialize)_nudStartBoost).BeginInit();
            ((ISupportInitialize)_nudDuerationBoost).BeginInit();
            ((ISupportInitialize)_nudStartErhalt).BeginInit();
            ((ISupportInitialize)_nudEndErhalt).BeginInit();
            ((ISupportInitialize)_nudEndEqual).BeginInit();
            ((ISupportInitialize)_nudDauerErhalt).BeginInit();
            ((ISupportInitialize)_nudZyklusErhalt).BeginInit();
            ((ISupportInitialize)_nudDauerEqual).BeginInit();
            ((ISupportInitialize)_nudZyklusEqual).BeginInit();
            SuspendLayout();
            //
            // _tableLayoutMain
            //
            _tableLayoutMain.ColumnCount = 3;
            _tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 76F));
            _tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 344F));
            _tableLayoutMain.Controls.Add(_panelButtons, 0, 1);
            _tableLayoutMain.Controls.Add(_panelContent, 0, 0);
            _tableLayoutMain.Dock = DockStyle.Fill;
            _tableLayoutMain.Location = new Point(0, 0);
            _tableLayoutMain.Name = "_tableLayoutMain";
            _tableLayoutMain.RowCount = 2;
            _tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            _tableLayoutMain.Size = new Size(717, 328);
            _tableLayoutMain.TabIndex = 0;
            //
            // _panelButtons
            //
            _tableLayoutMain.SetColumnSpan(_panelButtons, 3);
            _panelButtons.Controls.Add(_btnHelp);
            _panelButtons.Controls.Add(_btnCancel);
            _panelButtons.Controls.Add(_btnOk);
            _panelButtons.Dock = DockStyle.Fill;
            _panelButtons.Location = new Point(3, 291);
            _panelButtons.Name = "_panelButtons";
            _panelButtons.Size = new Size(711, 34);
            _panelButtons.TabIndex = 1;
            //
            // _btnHelp
            //
            _btnHelp.Anchor = AnchorStyles.Right;
            _btnHelp.FlatStyle = FlatStyle.System;
            _btnHelp.Image = Images.help;
            _btnHelp.ImeMode = ImeMode.NoControl;
            _btnHelp.Location = new Point(505, 6);
            _btnHelp.Margin = new Padding(4);
            _btnHelp.Name = "_btnHelp";
            _btnHelp.Size = new Size(30, 25);
            _btnHelp.TabIndex = 2;
            _btnHelp.TabStop = false;
            _btnHelp.TextImageRelation = TextImageRelation.ImageAboveText;
            _btnHelp.UseVisualStyleBackColor = true;
            _btnHelp.Click += _btnHelp_Click;
            //
            // _btnCancel
            //
            _btnCancel.Anchor = AnchorStyles.Right;
            _btnCancel.DialogResult = DialogResult.Cancel;
            _btnCancel.FlatStyle = FlatStyle.System;
            _btnCancel.ImeMode = ImeMode.NoControl;
            _btnCancel.Location = new Point(628, 6);
            _btnCancel.Name = "_btnCancel";
            _btnCancel.Size = new Size(80, 25);
            _btnCancel.TabIndex = 4;
            _btnCancel.UseVisualStyleBackColor = true;
            _btnCancel.Click += _btnCancel_Click;
            //
            // _btnOk
            //
            _btnOk.Anchor = AnchorStyles.Right;
            _btnOk.DialogResult = DialogResult.OK;
            _btnOk.FlatStyle = FlatStyle.System;
            _btnOk.ImeMode = ImeMode.NoControl;
            _btnOk.Location = new Point(542, 6);
            _btnOk.Name = "_btnOk";
            _btnOk.Size = new Size(80, 25);
            _btnOk.TabIndex = 3;
            _btnOk.UseVisualStyleBackColor = true;
            _btnOk.Click += _btnOk_Click;
            //
            // _panelContent
            //
            _panelContent.BackColor = Color.FromArgb(240, 246, 254);
            _tableLayoutMain.SetColumnSpan(_panelContent, 3);
            _panelContent.Controls.Add(_tableLayoutContent);
            _panelContent.Dock = DockStyle.Fill;
            _panelContent.Location = new Point(3, 3);
            _panelContent.Name = "_panelContent";
            _panelContent.Size = new Size(711, 282);
            _panelContent.TabIndex = 0;
            //
            // _tableLayoutContent
            //
            _tableLayoutContent.ColumnCount = 5;
            _tableLayoutContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            _tableLayoutContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            _tableLayoutContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            _tableLayoutContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _tableLayoutContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            _tableLayoutContent.Controls.Add(_pictureBox, 1, 1);
            _tableLayoutContent.Controls.Add(_tableLayoutValues, 3, 1);
            _tableLayoutContent.Dock = DockStyle.Fill;
            _tableLayoutContent.Location = new Point(0, 0);
            _tableLayoutContent.Margin = new Padding(18, 3, 3, 3);
            _tableLayoutContent.Name = "_tableLayoutContent";
            _tableLayoutContent.RowCount = 3;
            _tableLayoutContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            _tableLayoutContent.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _tableLayoutContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            _tableLayoutContent.Size = new Size(711, 282);
            _tableLayoutContent.TabIndex = 16;
            //
            // _pictureBox
            //
            _pictureBox.Dock = DockStyle.Fill;
            _pictureBox.Image = (Image)resources.GetObject("_pictureBox.Image");
            _pictureBox.Location = new Point(23, 13);
            _pictureBox.Name = "_pictureBox";
            _pictureBox.Size = new Size(114, 256);
            _pictureBox.TabIndex = 0;
            _pictureBox.TabStop = false;
            //
            // _tableLayoutValues
            //
            _tableLayoutValues.ColumnCount = 7;
            _tableLayoutValues.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 4F));
            _tableLayoutValues.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15F));
            _tableLayoutValues.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32F));
            _tableLayoutValues.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17F));
            _tableLayoutValues.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17F));
            _tableLayoutValues.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17F));
            _tableLayoutValues.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17F));
            _tableLayoutValues.Controls.Add(_panelColorEqual, 0, 2);
            _tableLayoutValues.Controls.Add(_panelColorU0, 0, 5);
            _tableLayoutValues.Controls.Add(_nudMinStart, 3, 6);
            _tableLayoutValues.Controls.Add(_nudEndBoost, 4, 5);
            _tableLayoutValues.Controls.Add(_nudStartBoost, 4, 6);
            _tableLayoutValues.Controls.Add(_nudDuerationBoost, 5, 5);
            _tableLayoutValues.Controls.Add(_nudStartErhalt, 3, 4);
            _tableLayoutValues.Controls.Add(_nudEndErhalt, 4, 3);
            _tableLayoutValues.Controls.Add(_nudEndEqual, 4, 2);
            _tableLayoutValues.Controls.Add(_nudDauerErhalt, 5, 3);
            _tableLayoutValues.Controls.Add(_nudZyklusErhalt, 6, 3);
            _tableLayoutValues.Controls.Add(_nudDauerEqual, 5, 2);
            _tableLayoutValues.Controls.Add(_nudZyklusEqual, 6, 2);
            _tableLayoutValues.Controls.Add(_Ausgleichsladung, 2, 2);
            _tableLayoutValues.Controls.Add(_Vollladung, 2, 3);
            _tableLayoutValues.Controls.Add(_Erhaltungsladung, 2, 4);
            _tableLayoutValues.Controls.Add(_U0_Ladung, 2, 5);
            _tableLayoutValues.Controls.Add(_I_Ladung, 2, 6);
            _tableLayoutValues.Controls.Add(_MinStart, 3, 0);
            _tableLayoutValues.Controls.Add(_Ende, 4, 0);
            _tableLayoutValues.Controls.Add(_Dauer, 5, 0);
            _tableLayoutValues.Controls.Add(_Zyklus, 6, 0);
            _tableLayoutValues.Controls.Add(_separator, 0, 1);
            _tableLayoutValues.Controls.Add(_lblStartBoostVal, 3, 5);
            _tableLayoutValues.Controls.Add(_lblEndboostVal, 3, 3);
            _tableLayoutValues.Controls.Add(_lblEndErhaltVal, 3, 2);
            _tableLayoutValues.Controls.Add(_panelColorI, 0, 6);
            _tableLayoutValues.Controls.Add(_panelColorFull, 0, 3);
            _tableLayoutValues.Dock = DockStyle.Fill;
            _tableLayoutValues.Location = new Point(183, 13);
            _tableLayoutValues.Name = "_tableLayoutValues";
            _tableLayoutValues.RowCount = 8;
            _tableLayoutValues.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
            _tableLayoutValues.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            _tableLayoutValues.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
            _tableLayoutValues.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
            _tableLayoutValues.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
            _tableLayoutValues.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
            _tableLayoutValues.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
            _tableLayoutValues.RowStyles.Add(new RowStyle(SizeType.Percent, 14.28571F));
            _tableLayoutValues.Size = new Size(505, 256);
            _tableLayoutValues.TabIndex = 1;
            //
            // _panelColorEqual
            //
            _panelColorEqual.BackColor = Color.FromArgb(169, 234, 163);
            _panelColorEqual.Dock = DockStyle.Fill;
            _panelColorEqual.Location = new Point(0, 42);
            _panelColorEqual.Margin = new Padding(0, 5, 0, 5);
            _panelColorEqual.Name = "_panelColorEqual";
            _panelColorEqual.Size = new Size(4, 26);
            _panelColorEqual.TabIndex = 18;
            //
            // _panelColorU0
            //
            _panelColorU0.BackColor = Color.FromArgb(250, 242, 95);
            _panelColorU0.Dock = DockStyle.Fill;
            _panelColorU0.Location = new Point(0, 150);
            _panelColorU0.Margin = new Padding(0, 5, 0, 5);
            _panelColorU0.Name = "_panelColorU0";
            _panelColorU0.Size = new Size(4, 26);
            _panelColorU0.TabIndex = 16;
            //
            // _nudMinStart
            //
            _nudMinStart.Anchor = AnchorStyles.Right;
            _nudMinStart.BorderStyle = BorderStyle.None;
            _nudMinStart.Location = new Point(192, 191);
            _nudMinStart.Name = "_nudMinStart";
            _nudMinStart.Size = new Size(61, 16);
            _nudMinStart.TabIndex = 9;
            _nudMinStart.TextAlign = HorizontalAlignment.Right;
            _nudMinStart.Value = new decimal(new int[] { 20, 0, 0, 0 });
            _nudMinStart.ValueChanged += _nudEndErhalt_ValueChanged_3;
            //
            // _nudEndBoost
            //
            _nudEndBoost.Anchor = AnchorStyles.Right;
            _nudEndBoost.BorderStyle = BorderStyle.None;
            _nudEndBoost.Location = new Point(274, 155);
            _nudEndBoost.Name = "_nudEndBoost";
            _nudEndBoost.Size = new Size(61, 16);
            _nudEndBoost.TabIndex = 7;
            _nudEndBoost.TextAlign = HorizontalAlignment.Right;
            _nudEndBoost.Value = new decimal(new int[] { 90, 0, 0, 0 });
            _nudEndBoost.ValueChanged += _nudStartBoost_ValueChanged;
            //
            // _nudStartBoost
            //
            _nudStartBoost.Anchor = AnchorStyles.Right;
            _nudStartBoost.BorderStyle = BorderStyle.None;
            _nudStartBoost.Location = new Point(274, 191);
            _nudStartBoost.Name = "_nudStartBoost";
            _nudStartBoost.Size = new Size(61, 16);
            _nudStartBoost.TabIndex = 10;
            _nudStartBoost.TextAlign = HorizontalAlignment.Right;
            _nudStartBoost.Value = new decimal(new int[] { 80, 0, 0, 0 });
            _nudStartBoost.ValueChanged += _nudStartBoost_ValueChanged_2;
            //
            // _nudDuerationBoost
            //
            _nudDuerationBoost.Anchor = AnchorStyles.Right;
            _nudDuerationBoost.BorderStyle = BorderStyle.None;
            _nudDuerationBoost.Location = new Point(356, 155);
            _nudDuerationBoost.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            _nudDuerationBoost.Name = "_nudDuerationBoost";
            _nudDuerationBoost.Size = new Size(61, 16);
            _nudDuerationBoost.TabIndex = 8;
            _nudDuerationBoost.TextAlign = HorizontalAlignment.Right;
            _nudDuerationBoost.Value = new decimal(new int[] { 2, 0, 0, 0 });
            //
            // _nudStartErhalt
            //
            _nudStartErhalt.Anchor = AnchorStyles.Right;
            _nudStartErhalt.BorderStyle = BorderStyle.None;
            _nudStartErhalt.Location = new Point(192, 119);
            _nudStartErhalt.Name = "_nudStartErhalt";
            _nudStartErhalt.Size = new Size(61, 16);
            _nudStartErhalt.TabIndex = 6;
            _nudStartErhalt.TextAlign = HorizontalAlignment.Right;
            _nudStartErhalt.Value = new decimal(new int[] { 96, 0, 0, 0 });
            //
            // _nudEndErhalt
            //
            _nudEndErhalt.Anchor = AnchorStyles.Right;
            _nudEndErhalt.BorderStyle = BorderStyle.None;
            _nudEndErhalt.Location = new Point(274, 83);
            _nudEndErhalt.Name = "_nudEndErhalt";
            _nudEndErhalt.Size = new Size(61, 16);
            _nudEndErhalt.TabIndex = 3;
            _nudEndErhalt.TextAlign = HorizontalAlignment.Right;
            _nudEndErhalt.Value = new decimal(new int[] { 97, 0, 0, 0 });
            _nudEndErhalt.ValueChanged += _nudEndErhalt_ValueChanged_2;
            //
            // _nudEndEqual
            //
            _nudEndEqual.Anchor = AnchorStyles.Right;
            _nudEndEqual.BorderStyle = BorderStyle.None;
            _nudEndEqual.Location = new Point(274, 47);
            _nudEndEqual.Name = "_nudEndEqual";
            _nudEndEqual.Size = new Size(61, 16);
            _nudEndEqual.TabIndex = 0;
            _nudEndEqual.TextAlign = HorizontalAlignment.Right;
            _nudEndEqual.Value = new decimal(new int[] { 100, 0, 0, 0 });
            _nudEndEqual.ValueChanged += _nudEndEqual_ValueChanged_2;
            //
            // _nudDauerErhalt
            //
            _nudDauerErhalt.Anchor = AnchorStyles.Right;
            _nudDauerErhalt.BorderStyle = BorderStyle.None;
            _nudDauerErhalt.Location = new Point(356, 83);
            _nudDauerErhalt.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            _nudDauerErhalt.Name = "_nudDauerErhalt";
            _nudDauerErhalt.Size = new Size(61, 16);
            _nudDauerErhalt.TabIndex = 4;
            _nudDauerErhalt.TextAlign = HorizontalAlignment.Right;
            _nudDauerErhalt.Value = new decimal(new int[] { 5, 0, 0, 0 });
            //
            // _nudZyklusErhalt
            //
            _nudZyklusErhalt.Anchor = AnchorStyles.Right;
            _nudZyklusErhalt.BorderStyle = BorderStyle.None;
            _nudZyklusErhalt.Location = new Point(440, 83);
            _nudZyklusErhalt.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            _nudZyklusErhalt.Name = "_nudZyklusErhalt";
            _nudZyklusErhalt.Size = new Size(62, 16);
            _nudZyklusErhalt.TabIndex = 5;
            _nudZyklusErhalt.TextAlign = HorizontalAlignment.Right;
            _nudZyklusErhalt.Value = new decimal(new int[] { 14, 0, 0, 0 });
            //
            // _nudDauerEqual
            //
            _nudDauerEqual.Anchor = AnchorStyles.Right;
            _nudDauerEqual.BorderStyle = BorderStyle.None;
            _nudDauerEqual.Location = new Point(356, 47);
            _nudDauerEqual.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            _nudDauerEqual.Name = "_nudDauerEqual";
            _nudDauerEqual.Size = new Size(61, 16);
            _nudDauerEqual.TabIndex = 1;
            _nudDauerEqual.TextAlign = HorizontalAlignment.Right;
            _nudDauerEqual.Value = new decimal(new int[] { 10, 0, 0, 0 });
            //
            // _nudZyklusEqual
            //
            _nudZyklusEqual.Anchor = AnchorStyles.Right;
            _nudZyklusEqual.BorderStyle = BorderStyle.None;
            _nudZyklusEqual.Location = new Point(440, 47);
            _nudZyklusEqual.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            _nudZyklusEqual.Name = "_nudZyklusEqual";
            _nudZyklusEqual.Size = new Size(62, 16);
            _nudZyklusEqual.TabIndex = 2;
            _nudZyklusEqual.TextAlign = HorizontalAlignment.Right;
            _nudZyklusEqual.Value = new decimal(new int[] { 180, 0, 0, 0 });
            //
            // _Ausgleichsladung
            //
            _Ausgleichsladung.AutoSize = true;
            _Ausgleichsladung.Dock = DockStyle.Fill;
            _Ausgleichsladung.Location = new Point(22, 40);
            _Ausgleichsladung.Margin = new Padding(3);
            _Ausgleichsladung.Name = "_Ausgleichsladung";
            _Ausgleichsladung.Size = new Size(149, 30);
            _Ausgleichsladung.TabIndex = 1;
            _Ausgleichsladung.TextAlign = ContentAlignment.MiddleLeft;
            //
            // _Vollladung
            //
            _Vollladung.AutoSize = true;
            _Vollladung.Dock = DockStyle.Fill;
            _Vollladung.ImeMode = ImeMode.NoControl;
            _Vollladung.Location = new Point(22, 76);
            _Vollladung.Margin = new Padding(3);
            _Vollladung.Name = "_Vollladung";
            _Vollladung.Size = new Size(149, 30);
            _Vollladung.TabIndex = 1;
            _Vollladung.TextAlign = ContentAlignment.MiddleLeft;
            //
            // _Erhaltungsladung
            //
            _Erhaltungsladung.AutoSize = true;
            _Erhaltungsladung.Dock = DockStyle.Fill;
            _Erhaltungsladung.ImeMode = ImeMode.NoControl;
            _Erhaltungsladung.Location = new Point(22, 112);
            _Erhaltungsladung.Margin = new Padding(3);
            _Erhaltungsladung.Name = "_Erhaltungsladung";
            _Erhaltungsladung.Size = new Size(149, 30);
            _Erhaltungsladung.TabIndex = 1;
            _Erhaltungsladung.TextAlign = ContentAlignment.MiddleLeft;
            //
            // _U0_Ladung
            //
            _U0_Ladung.AutoSize = true;
            _U0_Ladung.Dock = DockStyle.Fill;
            _U0_Ladung.ImeMode = ImeMode.NoControl;
            _U0_Ladung.Location = new Point(22, 148);
            _U0_Ladung.Margin = new Padding(3);
            _U0_Ladung.Name = "_U0_Ladung";
            _U0_Ladung.Size = new Size(149, 30);
            _U0_Ladung.TabIndex = 1;
            _U0_Ladung.TextAlign = ContentAlignment.MiddleLeft;
            //
            // _I_Ladung
            //
            _I_Ladung.AutoSize = true;
            _I_Ladung.Dock = DockStyle.Fill;
            _I_Ladung.ImeMode = ImeMode.NoControl;
            _I_Ladung.Location = new Point(22, 184);
            _I_Ladung.Margin = new Padding(3);
            _I_Ladung.Name = "_I_Ladung";
            _I_Ladung.Size = new Size(149, 30);
            _I_Ladung.TabIndex = 1;
            _I_Ladung.TextAlign = ContentAlignment.MiddleLeft;
            //
            // _MinStart
            //
            _MinStart.AutoSize = true;
            _MinStart.Dock = DockStyle.Fill;
            _MinStart.ImeMode = ImeMode.NoControl;
            _MinStart.Location = new Point(177, 3);
            _MinStart.Margin = new Padding(3);
            _MinStart.Name = "_MinStart";
            _MinStart.Size = new Size(76, 30);
            _MinStart.TabIndex = 1;
            _MinStart.TextAlign = ContentAlignment.MiddleCenter;
            //
            // _Ende
            //
            _Ende.AutoSize = true;
            _Ende.Dock = DockStyle.Fill;
            _Ende.ImeMode = ImeMode.NoControl;
            _Ende.Location = new Point(259, 3);
            _Ende.Margin = new Padding(3);
            _Ende.Name = "_Ende";
            _Ende.Size = new Size(76, 30);
            _Ende.TabIndex = 1;
            _Ende.TextAlign = ContentAlignment.MiddleCenter;
            //
            // _Dauer
            //
            _Dauer.AutoSize = true;
            _Dauer.Dock = DockStyle.Fill;
            _Dauer.ImeMode = ImeMode.NoControl;
            _Dauer.Location = new Point(341, 3);
            _Dauer.Margin = new Padding(3);
            _Dauer.Name = "_Dauer";
            _Dauer.Size = new Size(76, 30);
            _Dauer.TabIndex = 1;
            _Dauer.TextAlign = ContentAlignment.MiddleCenter;
            //
            // _Zyklus
            //
            _Zyklus.AutoSize = true;
            _Zyklus.Dock = DockStyle.Fill;
            _Zyklus.ImeMode = ImeMode.NoControl;
            _Zyklus.Location = new Point(423, 3);
            _Zyklus.Margin = new Padding(3);
            _Zyklus.Name = "_Zyklus";
            _Zyklus.Size = new Size(79, 30);
            _Zyklus.TabIndex = 1;
            _Zyklus.TextAlign = ContentAlignment.MiddleCenter;
            //
            // _separator
            //
            _separator.BackColor = SystemColors.ControlDarkDark;
            _tableLayoutValues.SetColumnSpan(_separator, 7);
            _separator.Dock = DockStyle.Fill;
            _separator.Location = new Point(0, 36);
            _separator.Margin = new Padding(0);
            _separator.Name = "_separator";
            _separator.Size = new Size(505, 1);
            _separator.TabIndex = 11;
            //
            // _lblStartBoostVal
            //
            _lblStartBoostVal.AutoSize = true;
            _lblStartBoostVal.Dock = DockStyle.Fill;
            _lblStartBoostVal.Location = new Point(177, 148);
            _lblStartBoostVal.Margin = new Padding(3);
            _lblStartBoostVal.Name = "_lblStartBoostVal";
            _lblStartBoostVal.Size = new Size(76, 30);
            _lblStartBoostVal.TabIndex = 12;
            _lblStartBoostVal.TextAlign = ContentAlignment.MiddleRight;
            //
            // _lblEndboostVal
            //
            _lblEndboostVal.AutoSize = true;
            _lblEndboostVal.Dock = DockStyle.Fill;
            _lblEndboostVal.Location = new Point(177, 76);
            _lblEndboostVal.Margin = new Padding(3);
            _lblEndboostVal.Name = "_lblEndboostVal";
            _lblEndboostVal.Size = new Size(76, 30);
            _lblEndboostVal.TabIndex = 13;
            _lblEndboostVal.TextAlign = ContentAlignment.MiddleRight;
            //
            // _lblEndErhaltVal
            //
            _lblEndErhaltVal.AutoSize = true;
            _lblEndErhaltVal.Dock = DockStyle.Fill;
            _lblEndErhaltVal.Location = new Point(177, 40);
            _lblEndErhaltVal.Margin = new Padding(3);
            _lblEndErhaltVal.Name = "_lblEndErhaltVal";
            _lblEndErhaltVal.Size = new Size(76, 30);
            _lblEndErhaltVal.TabIndex = 14;
            _lblEndErhaltVal.TextAlign = ContentAlignment.MiddleRight;
            //
            // _panelColorI
            //
            _panelColorI.BackColor = Color.FromArgb(255, 201, 105);
            _panelColorI.Dock = DockStyle.Fill;
            _panelColorI.Location = new Point(0, 186);
            _panelColorI.Margin = new Padding(0, 5, 0, 5);
            _panelColorI.Name = "_panelColorI";
            _panelColorI.Size = new Size(4, 26);
            _panelColorI.TabIndex = 15;
            //
            // _panelColorFull
            //
            _panelColorFull.BackColor = Color.FromArgb(200, 247, 128);
            _panelColorFull.Dock = DockStyle.Fill;
            _panelColorFull.Location = new Point(0, 78);
            _panelColorFull.Margin = new Padding(0, 5, 0, 5);
            _panelColorFull.Name = "_panelColorFull";
            _panelColorFull.Size = new Size(4, 26);
            _panelColorFull.TabIndex = 17;
            //
            // FormLadestrategieBatterie
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(717, 328);
            Controls.Add(_tableLayoutMain);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(575, 130);
            Name = "FormLadestrategieBatterie";
            ShowIcon = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            HelpRequested += IDialogBase_HelpRequested;
            _tableLayoutMain.ResumeLayout(false);
            _panelButtons.ResumeLayout(false);
            _panelContent.ResumeLayout(false);
            _tableLayoutContent.ResumeLayout(false);
            ((ISupportInitialize)_pictureBox).EndInit();
            _tableLayoutValues.ResumeLayout(false);
            _tableLayoutValues.PerformLayout();
            ((ISupportInitialize)_nudMinStart).EndInit();
            ((ISupportInitialize)_nudEndBoost).EndInit();
            ((ISupportInitialize)_nudStartBoost).EndInit();
            ((ISupportInitialize)_nudDuerationBoost).EndInit();
            ((ISupportInitialize)_nudStartErhalt).EndInit();
            ((ISupportInitialize)_nudEndErhalt).EndInit();
            ((ISupportInitialize)_nudEndEqual).EndInit();
            ((ISupportInitialize)_nudDauerErhalt).EndInit();
            ((ISupportInitialize)_nudZyklusErhalt).EndInit();
            ((ISupportInitialize)_nudDauerEqual).EndInit();
            ((ISupportInitialize)_nudZyklusEqual).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
