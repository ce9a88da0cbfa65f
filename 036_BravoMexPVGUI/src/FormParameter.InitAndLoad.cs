/*
 * Fills the parameter dialog's controls in two stages. InitializeControls first sets up the
 * controls: numeric ranges, fixed combo lists, data sources and one loss editor per module area,
 * all taken from the current project. LoadParameters then fills in the values. When useDefaults is
 * true, those values come from new model objects filled from the Ini settings; otherwise they come
 * from the live project models. User data, export, program, database and report output options are
 * always read from the Ini, whatever useDefaults is. LoadParameters depends on InitializeControls
 * having run, because it reads the loss editor added there and assigns values inside the numeric
 * ranges set there.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using BravoMex.Infrastructure.Resources.Properties;

using BravoMex.PV.Main;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.CalculationModule;

using QuareTix.Common;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Units;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;

namespace BravoMex.PV.GUI
{
    public partial class FormParameter : Form
    {
        /// <summary>
        /// Opens the folder picker on the current projects directory, and only existing folders can
        /// be chosen. On OK the chosen path is stored with a trailing separator added by
        /// FileFunctions.IncludeSlash; on Cancel the text box is left as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ButtonBrowseProjectsDirectory_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.ShowNewFolderButton = false;
            folderBrowserDialog.Description = string.Format(Resources.RS_WaehlenSieDasNeueVerzeichnisAus);
            folderBrowserDialog.SelectedPath = textBoxProjectsDirectory.Text;
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                textBoxProjectsDirectory.Text = FileFunctions.IncludeSlash(folderBrowserDialog.SelectedPath);
            }
        }

        /// <summary>
        /// Asks for confirmation with OK/Cancel and acts only on OK. The ResetIni flag is set
        /// before Application.Restart, so it is already in place while the running instance shuts
        /// down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetSettingsAndRestart()
        {
            // Environment.NewLine is passed as the format argument so the resource text can break
            // its message into lines.
            if (
                MessageBox.Show(
                    string.Format(Resources.RS_SpeichernUndSchliesen, Environment.NewLine),
                    ProgramManagement.AppInfo.ProgrammNameVersionRelease,
                    MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                ProgramManagement.General.ResetIni = true;
                Application.Restart();
            }
        }

        /// <summary>
        /// Delegates to ResetSettingsAndRestart, so the button and any other caller share the same
        /// confirmation step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ButtonResetSettings_Click(object sender, EventArgs e)
        {
            ResetSettingsAndRestart();
        }

        /// <summary>
        /// Answers a help request, such as F1, by showing the context help for this form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormParameter_HelpRequested(object sender, HelpEventArgs e)
        {
            this.ShowContextHelp();
        }

        /// <summary>
        /// Runs every control setup step in a fixed order while isInitializing is true, and clears
        /// the flag only after the last step. InitializeGeneralControls binds comboBoxUnitSystem
        /// and comboBoxProjectType, which LoadProgramSettings later searches by ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeControls()
        {
            isInitializing = true;

            this.InitializeAcGridControls();

            this.InitializeSimulationControls();

            this.InitializeConfigurationControls();

            this.InitializeReportControls();

            this.InitializeGeneralControls();

            this.InitializeDatabaseGrid();

            isInitializing = false;
        }

        /// <summary>
        /// With AutoGenerateColumns off, only the columns defined on the grid are shown when
        /// LoadDatabaseUsers binds user data. The cell that panelDatabaseUsers occupies in
        /// tableLayoutPanelDatabase is kept in databaseGridCellPosition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeDatabaseGrid()
        {
            dataGridViewUsers.AutoGenerateColumns = false;
            databaseGridCellPosition = tableLayoutPanelDatabase.GetCellPosition(panelDatabaseUsers);
        }

        /// <summary>
        /// Sets the spectral mismatch field to a range of 0 to 10. It then adds the generator-level
        /// loss editor as the first child of panelModuleLosses, which is the control
        /// LoadSimulationValues reaches through Controls[0]. Last, it builds one tab per module
        /// area.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeSimulationControls()
        {
            var pvModuleLossesModel = ProjectController.ProjectModel.MeteoModel.Data.LossesDueToSpectralMismatch;

            labelSpectralMismatch.Text = Resources.RS_Abweichung_vom_Standardspektrum;
            numericSpectralMismatch.Minimum = 0;
            numericSpectralMismatch.Maximum = 10;

            // Shading
            checkBoxCalculateShadingLoss.Visible = ProgramManagement.Features.With3d;
            // Hiding the shading checkbox alone would leave an empty row, so its row height is set
            // to 0 when the 3D feature is off and to 30 when it is on.
            var row = tableLayoutPanelResults.GetRow(checkBoxCalculateShadingLoss);
            tableLayoutPanelResults.RowStyles[row].Height = ProgramManagement.Features.With3d ? 30 : 0;

            var ctrlSimulationsparameter = new ucSimulationsparameter(ProjectController.ProjectModel.PvGeneratorModel.Data.PvModuleLossesModel);
            panelModuleLosses.Controls.Add(ctrlSimulationsparameter);
            ctrlSimulationsparameter.Dock = DockStyle.Top;
            this.AddModuleAreaLossTabs();
        }

        /// <summary>
        /// Appends one tab per entry of ModuleAreaList, in list order. Each tab gets its own
        /// ucSimulationsparameter bound to that area's PvModuleLossesModel and docked to fill the
        /// tab. An empty list adds no tabs, and tabs that already exist are not cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddModuleAreaLossTabs()
        {
            foreach (var moduleGroupModel in ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList)
            {
                var tab = tabControlModuleAreaLosses.Tabs.Add();
                var spectralMismatch = new ucSimulationsparameter(moduleGroupModel.Data.PvModuleLossesModel);
                tab.TabPage.Controls.Add(spectralMismatch);
                spectralMismatch.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Both combos are bound to lists rather than filled item by item. LoadProgramSettings
        /// later picks the entries by matching UnitSystem.ID and SystemType.Id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeGeneralControls()
        {
            comboBoxUnitSystem.DataSource = UnitSystems.Systems;

            var projectTypes = new ProjectTypeList().ProjectTypes;
            comboBoxProjectType.DataSource = projectTypes;
        }

        /// <summary>
        /// Builds the phase list and the numeric ranges before any value is loaded.
        /// NumericUpDown.Value throws ArgumentOutOfRangeException for values outside
        /// Minimum..Maximum, so LoadAcGridValues must run after this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeAcGridControls()
        {
            BravoMex.PV.Models.AcGridModel acNetzModel = ProjectController.ProjectModel.AcGridModel;

            this.InitializeAcGridUnits();

            // The three items are added for 1, 2 and 3 phases, so an item's index is the phase
            // count minus 1, which LoadAcGridValues relies on.
            comboBoxPhases.Items.Clear();
            comboBoxPhases.Items.Add(acNetzModel.TextPhasen(1));
            comboBoxPhases.Items.Add(acNetzModel.TextPhasen(2));
            comboBoxPhases.Items.Add(acNetzModel.TextPhasen(3));

            // Grid voltage, total loss and the feed-in limit use the MinGui/MaxGui bounds,
            // matching the ValueGui values loaded into them. The displacement factor and CO2 use
            // Min/Max, matching the plain Value loaded into them. numericTotalLoss gets only a new
            // Maximum, so its Minimum stays as set on the control.
            numericGridVoltage.Maximum = (decimal) acNetzModel.Data.NetzSpannung.MaxGui;
            numericGridVoltage.Minimum = (decimal) acNetzModel.Data.NetzSpannung.MinGui;
            numericTotalLoss.Maximum = (decimal) acNetzModel.Data.Gesamtverlust.MaxGui;
            numericDisplacementFactor.Minimum = (decimal) acNetzModel.Data.Verschiebefaktor.Min.ToDouble();
            numericDisplacementFactor.Maximum = (decimal) acNetzModel.Data.Verschiebefaktor.Max.ToDouble();
            numericCo2.Minimum = (decimal) acNetzModel.Data.CO2kWh.Min.ToDouble();
            numericCo2.Maximum = (decimal) acNetzModel.Data.CO2kWh.Max.ToDouble();
            labelCo2.Text = acNetzModel.Data.CO2kWh.Caption;
            numericFeedInLimit.Minimum = (decimal) acNetzModel.Data.ProzentualeAbregelung.MinGui.ToDouble();
            numericFeedInLimit.Maximum = (decimal) acNetzModel.Data.ProzentualeAbregelung.MaxGui.ToDouble();
        }

        /// <summary>
        /// With useDefaults set to true, the AC grid, simulation, sizing, configuration and report
        /// sections show Ini defaults in new model objects. With it set to false, they show the
        /// current project's models. The remaining sections ignore the flag. isLoading stays true
        /// from the first load step to the last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadParameters(bool useDefaults)
        {
            this.isLoading = true;

            this.LoadUserData();

            this.LoadAcGridValues(useDefaults);

            this.LoadSimulationValues(useDefaults);

            this.LoadSizingLimits(useDefaults);

            this.LoadConfigurationCriteria(useDefaults);

            this.LoadReportValues(useDefaults);

            this.LoadExportValues();

            this.LoadProgramSettings();

            this.LoadMiscValues();

            this.LoadDatabaseValues();

            this.isLoading = false;
        }

        /// <summary>
        /// Binds the users stored in the Ini, copies the controller's current database mode into
        /// databaseMode, and only then calls UpdateDatabaseControls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadDatabaseValues()
        {
            this.LoadDatabaseUsers(ProgramManagement.Ini.Db.Users);
            databaseMode = Controller.Database.Mode;
            this.UpdateDatabaseControls();
        }

        /// <summary>
        /// Contact data and the logo path come from the Ini user data, never from the project, so
        /// they do not depend on useDefaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadUserData()
        {
            var param = ProgramManagement.Ini.UserData;

            textBoxContactPerson.Text = param.Ansprechpartner;
            textBoxCompany.Text = param.Unternehmen;
            textBoxAddress1.Text = param.Adresse1;
            textBoxAddress2.Text = param.Adresse2;
            textBoxCountry.Text = param.Land;
            textBoxPhone.Text = param.Telefon;
            textBoxFax.Text = param.Telefax;
            textBoxEmail.Text = param.EMail;

            this.LoadLogo(param.Bildpfad);
        }

        /// <summary>
        /// With defaults, a new AcGridModel is filled from Ini.AcNetz, so the project's own AC grid
        /// model is only read here, never replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadAcGridValues(bool useDefaults)
        {
            var param = useDefaults ? new BravoMex.PV.Models.AcGridModel() : ProjectController.ProjectModel.AcGridModel;

            if (useDefaults)
            {
                ProgramManagement.Ini.AcNetz.CopyTo(param);
            }

            numericGridVoltage.Value = param.Data.NetzSpannung.Value.ToInt();
            // The phase count maps to an index, for example 3 phases gives SelectedIndex 2 and 1
            // phase gives 0, matching the order of the items added in InitializeAcGridControls.
            comboBoxPhases.SelectedIndex = param.Data.AnzahlPhasen.Value - 1;
            numericTotalLoss.Value = (decimal) param.Data.Gesamtverlust.ValueGui;
            numericCo2.Value = (decimal) param.Data.CO2kWh.Value;
            numericDisplacementFactor.Value = (decimal) param.Data.Verschiebefaktor.Value;
            checkBoxFeedInLimit.Checked = param.Data.IstProzentualeAbregelung;
            numericFeedInLimit.Value = (decimal) param.Data.ProzentualeAbregelung.ValueGui;
            // The two radio buttons are set from AbregelungAmWR and its negation, so exactly one
            // of them ends up checked.
            radioButtonLimitAtInverter.Checked = param.Data.AbregelungAmWR;
            radioButtonLimitAtFeedInPoint.Checked = !param.Data.AbregelungAmWR;
        }

        /// <summary>
        /// Picks the meteo and loss models from fresh Ini-filled objects or from the project. It
        /// then loads the generator-level loss editor and rebuilds the irradiance, diffuse and
        /// transposition combos. Finally it switches between the single loss view and the per-area
        /// tabs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSimulationValues(bool useDefaults)
        {
            var meteo = useDefaults ? new BravoMex.PV.Models.MeteoModel() : ProjectController.ProjectModel.MeteoModel;

            var pvModuleLossesModel = useDefaults ? new BravoMex.PV.Models.PvModuleLossesModel() : ProjectController.ProjectModel.PvGeneratorModel.Data.PvModuleLossesModel;

            if (useDefaults)
            {
                ProgramManagement.Ini.Meteo.CopyVerlusteTo(meteo);
                ProgramManagement.Ini.VerlustePV.CopyTo(pvModuleLossesModel);

                // With defaults, the per-area checkbox is changed only when the Ini entry is not
                // empty; an empty entry leaves the checkbox in whatever state it already had.
                if (ProgramManagement.Ini.VerlustePV.AreasAreDefinedSingle != string.Empty)
                {
                    checkBoxLossesPerModuleArea.Checked = ProgramManagement.Ini.VerlustePV.AreasAreDefinedSingle.ToBool();
                }
            }
            else
            {
                checkBoxLossesPerModuleArea.Checked = ProjectController.ProjectModel.PvGeneratorModel.Data.HasPvModuleLossesPerModuleArea;
            }

            (panelModuleLosses.Controls[0] as ucSimulationsparameter).LoadValues(pvModuleLossesModel);

            numericSpectralMismatch.Value = (decimal) meteo.Data.LossesDueToSpectralMismatch.ValueGui;
            checkBoxOneMinuteIrradiance.Checked = meteo.Data.IsIrradianceInOneMinuteResolution;

            // The items are cleared first so repeated loads do not duplicate them.
            // WithDiffuseAndDirectIrradiance is used directly as the index into these three items.
            // A value of 2 selects the third item, and only that value makes the module area
            // number field visible.
            comboBoxDiffuseDirectIrradiance.Items.Clear();
            comboBoxDiffuseDirectIrradiance.Items.Add(Resources.RS_Nein);
            comboBoxDiffuseDirectIrradiance.Items.Add(Resources.RS_Ja);
            comboBoxDiffuseDirectIrradiance.Items.Add(Resources.RS_Modulflaeche);
            comboBoxDiffuseDirectIrradiance.SelectedIndex = meteo.Data.WithDiffuseAndDirectIrradiance;
            var visible = meteo.Data.WithDiffuseAndDirectIrradiance == 2;
            numericDiffuseDirectModuleArea.Value = (decimal) meteo.Data.DiffuseAndDirectIrradianceModuleAreaNr;
            numericDiffuseDirectModuleArea.Visible = visible;

            // DiffuseModel is cast straight to an index, so its numeric values must follow the
            // order of these eight items, 0 through 7.
            comboBoxDiffuseModel.Items.Clear();
            comboBoxDiffuseModel.Items.Add(Resources.RS_DiffuseModel_ReindlRed);
            comboBoxDiffuseModel.Items.Add(Resources.RS_DiffuseModel_OrgillHollands);
            comboBoxDiffuseModel.Items.Add(Resources.RS_DiffuseModel_ErbsKleinDuffie);
            comboBoxDiffuseModel.Items.Add(Resources.RS_DiffuseModel_BRL);
            comboBoxDiffuseModel.Items.Add(Resources.RS_DiffuseModel_BRL2010);
            comboBoxDiffuseModel.Items.Add(Resources.RS_DiffuseModel_PerezIneichen);
            comboBoxDiffuseModel.Items.Add(Resources.RS_DiffuseModel_Hofmann);
            comboBoxDiffuseModel.Items.Add(Resources.RS_DiffuseModel_Skartveit);
            comboBoxDiffuseModel.SelectedIndex = (int) meteo.Data.DiffuseModel;

            // TranspositionModel is likewise used as the index into these five items, 0 through 4.
            comboBoxTranspositionModel.Items.Clear();
            comboBoxTranspositionModel.Items.Add(Resources.RS_TranspositionModel_LiuJordan);
            comboBoxTranspositionModel.Items.Add(Resources.RS_TranspositionModel_HayDavies);
            comboBoxTranspositionModel.Items.Add(Resources.RS_TranspositionModel_Klucher);
            comboBoxTranspositionModel.Items.Add(Resources.RS_TranspositionModel_Perez);
            comboBoxTranspositionModel.Items.Add(Resources.RS_TranspositionModel_Reindl);
            comboBoxTranspositionModel.SelectedIndex = (int) meteo.Data.TranspositionModel;

            // PV Module losses
            if (!checkBoxLossesPerModuleArea.Checked)
            {
                groupBoxModuleLosses.Visible = !checkBoxLossesPerModuleArea.Checked;
                tabControlModuleAreaLosses.Visible = checkBoxLossesPerModuleArea.Checked;
            }
            this.UpdateModuleLossesView(checkBoxLossesPerModuleArea.Checked);
        }

        /// <summary>
        /// Loads the sizing limits while isLoadingSizingLimits is true. The unbalanced-load
        /// controls are shown only when the project's AC grid is three-phase, and that check uses
        /// the project model even when useDefaults is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSizingLimits(bool useDefaults)
        {
            this.isLoadingSizingLimits = true;

            BravoMex.PV.Models.VerschaltungsGrenzen limits = useDefaults
                ? new BravoMex.PV.Models.VerschaltungsGrenzen()
                : ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen;

            if (useDefaults)
            {
                ProgramManagement.Ini.Verschaltung.Grenzen.CopyTo(limits);
            }

            panelUnbalancedLoad.Visible = ProjectController.ProjectModel.AcGridModel.IsDreiPhasig;

            checkBoxUnbalancedLoad.Visible = ProjectController.ProjectModel.AcGridModel.IsDreiPhasig;

            // checkBoxCalculateSizingFactor must be set before LoadSizingFactor, which reads it to
            // decide whether to clamp the values and whether to enable the range control.
            checkBoxCalculateSizingFactor.Checked = limits.IstDimFaktorBerechnen;
            checkBoxMaxSystemVoltage.Checked = limits.IstMaxSystemSpannung;
            numericMaxSystemVoltage.Value = (decimal) limits.MaxSystemSpannung.Value;
            checkBoxNecTemperatures.Checked = limits.NecTemperatures;

            this.LoadSizingFactor(limits);

            // Each limit control gets its relative and absolute GUI values first, and
            // PaintModulanzahl runs after both are set.
            limitMaxMppVoltage.RelVal = limits.RelMaxMppUFaktor.ValueGui;
            limitMaxMppVoltage.AbsVal = limits.AbsMaxMppUFaktor.ValueGui;
            limitMinMppVoltage.RelVal = limits.RelMinMppUFaktor.ValueGui;
            limitMinMppVoltage.AbsVal = limits.AbsMinMppUFaktor.ValueGui;
            limitMaxInverterCurrent.RelVal = limits.RelMaxIwr.ValueGui;
            limitMaxInverterCurrent.AbsVal = limits.AbsMaxIwr.ValueGui;
            limitMaxInverterCurrent.PaintModulanzahl();
            limitMaxMppVoltage.PaintModulanzahl();
            limitMinMppVoltage.PaintModulanzahl();
            checkBoxUnbalancedLoad.Checked = limits.IstSchieflast;
            numericUnbalancedLoad.Value = (decimal) limits.Schieflast.Value;

            // Value1 shows the stored limit temperature and Value2 the value computed by
            // NecTemperatures from the project and these limits. The second edit fields are
            // enabled only while the NEC checkbox, set above, is unchecked.
            panelMinMppTemperature.Value1 = limits.GMinMppU.Value;
            panelMaxMppTemperature.Value1 = limits.GMaxMppU.Value;
            panelOpenCircuitTemperature.Value1 = limits.GLeerU.Value;

            var nec = new NecTemperatures(ProjectController.ProjectModel, limits);
            panelMinMppTemperature.Value2 = nec.TMin;
            panelMaxMppTemperature.Value2 = nec.TMax;
            panelOpenCircuitTemperature.Value2 = nec.TLeerlauf;
            panelMinMppTemperature.SecondEditIsEnabled = panelMaxMppTemperature.SecondEditIsEnabled = panelOpenCircuitTemperature.SecondEditIsEnabled = !checkBoxNecTemperatures.Checked;
            this.isLoadingSizingLimits = false;
        }

        /// <summary>
        /// When the factor is not calculated, it clamps AbsMinDimFaktor up to its MinGui and
        /// AbsMaxDimFaktor down to its MaxGui. The clamp writes into the limits object, which is
        /// the project's own when defaults are not used. The four stored values are then multiplied
        /// by 100 for the range control, so a stored 0.9 shows as 90. The control is editable only
        /// when the factor is not calculated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSizingFactor(VerschaltungsGrenzen limits)
        {
            if (!checkBoxCalculateSizingFactor.Checked)
            {
                if (limits.AbsMinDimFaktor.ValueGui < limits.AbsMinDimFaktor.MinGui)
                {
                    limits.AbsMinDimFaktor.ValueGui = limits.AbsMinDimFaktor.MinGui;
                }

                if (limits.AbsMaxDimFaktor.ValueGui > limits.AbsMaxDimFaktor.MaxGui)
                {
                    limits.AbsMaxDimFaktor.ValueGui = limits.AbsMaxDimFaktor.MaxGui;
                }
            }

            sizingFactorRange.AbsMin = limits.AbsMinDimFaktor.Value * 100;
            sizingFactorRange.RelMin = limits.RelMinDimFaktor.Value * 100;
            sizingFactorRange.RelMax = limits.RelMaxDimFaktor.Value * 100;
            sizingFactorRange.AbsMax = limits.AbsMaxDimFaktor.Value * 100;
            sizingFactorRange.IsEnabled = !checkBoxCalculateSizingFactor.Checked;
            sizingFactorRange.PaintModulanzahl();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadConfigurationCriteria(bool useDefaults)
        {
            // The configurations-per-side count and the tolerance flag are read from the Ini in
            // both modes, not from the project criteria.
            comboBoxConfigurationsPerSide.SelectedItem =
                ProgramManagement.Ini.Verschaltung.Wechselrichter.AnzahlVsProSeite.ToString();
            checkBoxTolerance.Checked = ProgramManagement.Ini.Verschaltung.Wechselrichter.IsToleranz;

            var criteria = useDefaults
                ? new BravoMex.PV.Models.VerschaltungsKriterien()
                : ProjectController.ProjectModel.AllInverterModel.Verschaltungskriterien;


            if (useDefaults)
            {
                ProgramManagement.Ini.Verschaltung.Kriterien.CopyTo(criteria);
            }

            checkBoxFreeMpp.Checked = criteria.IsFreeMPP;
            radioButtonMaxAssignment.Checked = criteria.IsMaxBelegen;
            radioButtonNoMaxAssignment.Checked = !criteria.IsMaxBelegen;

            // Selects the first item whose integer value equals AnzahlWRTypen and stops there. A
            // stored value of 3 is rewritten to 2 in the criteria object before the comparison. If
            // no item matches, the combo keeps its previous selection.
            foreach (var item in comboBoxInverterTypeCount.Items)
            {
                if (criteria.AnzahlWRTypen.Value == 3)
                {
                    criteria.AnzahlWRTypen.Value = 2;
                }
                if (item.ToInt() == criteria.AnzahlWRTypen.Value)
                {
                    comboBoxInverterTypeCount.SelectedItem = item;
                    return;
                }
            }
        }

        /// <summary>
        /// Report content settings come from the project or from Ini defaults, while the output
        /// options at the end always come from the Ini.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadReportValues(bool useDefaults)
        {
            var report = useDefaults ? new BravoMex.PV.Models.ReportModel() : ProjectController.ProjectModel.ReportModel;
            if (useDefaults)
            {
                ProgramManagement.Ini.Report.CopyTo(report);
            }

            checkBoxHideNonMatchingContent.Checked = report.HideContentNotMatchingTheProject;

            var reportPresetType = report.Data.SelectedPreset;
            // The preset combo is set to the stored preset type, and that same key picks the entry
            // in ReportPresets passed to LoadReportPreset.
            comboBoxReportPreset.SelectedValue = reportPresetType;
            LoadReportPreset(report.Data.ReportPresets[reportPresetType]);
            // Every item whose DataValue equals the stored label format is selected in turn, so
            // the last match wins. If nothing matches and the list is not empty, the first item is
            // selected; an empty list leaves no selection.
            foreach (
                var item in
                    comboBoxLabelFormat.Items.Cast<ValueListItem>()
                        .Where(o => (int)o.DataValue == report.LabelTyp.LabelFormat))
            {
                comboBoxLabelFormat.SelectedItem = item;
            }
            if (comboBoxLabelFormat.SelectedItem == null && comboBoxLabelFormat.Items.Count > 0)
            {
                comboBoxLabelFormat.SelectedItem = comboBoxLabelFormat.Items[0];
            }
            checkBoxHighResolution.Checked = ProgramManagement.Ini.Report.HoheAufloesung;
            checkBoxLandscapeScreenshots.Checked = ProgramManagement.Ini.Report.ScreenshotsQuerformat;
            checkBoxOpenFileAfterExport.Checked = ProgramManagement.Ini.Report.OpenFileAfterExport;
            checkBoxShowPreview.Checked = ProgramManagement.Ini.Report.ShowPreviewAutomatically;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadExportValues()
        {
            // The stored export units are assigned directly as the selected objects, so they match
            // only items in the lists that are equal to them.
            comboBoxEnergyUnit.SelectedItem =
                (object)
                    ProgramManagement.Ini.Export.EnergyUnit;
            comboBoxTemperatureUnit.SelectedItem =
                (object)
                    ProgramManagement.Ini.Export.TemperatureUnit;
            textBoxListSeparator.Text = ProgramManagement.Ini.Export.ListSeparator;
        }

        /// <summary>
        /// Resolves the logo path, then shows the image or clears it. A relative path that does not
        /// exist from the current directory is retried against the executable's folder. For
        /// example, "logo.png" becomes that folder plus "logo.png", and because the combined path
        /// is rooted, the retry does not recurse again. logoPath ends up holding the last path
        /// tried.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadLogo(string path)
        {
            this.logoPath = path;
            if (!File.Exists(path) && !string.IsNullOrEmpty(path) && !Path.IsPathRooted(path))
            {
                var filename = Path.Combine(
                    Path.GetDirectoryName(Application.ExecutablePath), path);

                this.LoadLogo(filename);
                return;
            }

            Bitmap imageFromDisk = null;
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                try
                {
                    // The image is copied into a new Bitmap, and the bitmap opened from the file
                    // is disposed right away. A Bitmap built from a file keeps that file locked
                    // until disposed, so the copy leaves the file free.
                    using (var newBitmap = new Bitmap(path))
                    {
                        imageFromDisk = new Bitmap(newBitmap);
                    }
                }
                catch (Exception)
                {
                    // A file that cannot be read as an image produces a message naming the path
                    // and leaves the logo empty.
                    MessageBox.Show(string.Format(Resources.RS_DateiKorrupt, path));
                    imageFromDisk = null;
                }
            }
            // An empty path, a missing file or a failed read all clear the picture and disable the
            // remove button.
            pictureBoxLogo.Image = imageFromDisk;
            buttonRemoveLogo.Enabled = imageFromDisk != null;
        }


        /// <summary>
        /// Every value here comes from the Ini or the program paths, independent of the project and
        /// of useDefaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadProgramSettings()
        {
            var paths = (IPathProperties) ProgramManagement.Paths;
            textBoxProjectsDirectory.Text = paths.UserProjectsDir;
            checkBoxAutoSave.Checked = ProgramManagement.Ini.Autosave.AutoSaveEnabled;
            checkBoxUsageStatistics.Checked = ProgramManagement.Ini.UsageStatistics.IsActive;
            checkBoxUpdateOnceADay.Checked = ProgramManagement.Ini.Update.IsOnceADay;
            checkBoxShowPageChangeMessage.Checked = ProgramManagement.Ini.GuiProperties.ShowPageChangeMessage;
            checkBoxShowSimulationAbortedMessage.Checked = ProgramManagement.Ini.GuiProperties.ShowSimulationAbortedMessage;
            checkBoxShowUserOnlineWindow.Checked = ProgramManagement.Ini.GuiProperties.ShowUserIsOnlineWindow;
            checkBoxShowUserOfflineWindow.Checked = ProgramManagement.Ini.GuiProperties.ShowUserIsOfflineWindow;
            checkBoxSaveHourlyResults.Checked = ProgramManagement.Ini.Results.SaveHourlySimulationResults;
            checkBoxSaveOneMinuteResults.Checked = ProgramManagement.Ini.Results.SaveOneMinuteSimulationResults;
            checkBoxSaveIvCurves.Checked = ProgramManagement.Ini.Results.SaveIVCurves;
            checkBoxCalculateShadingLoss.Checked = ProgramManagement.Ini.Results.CalculateYieldLossDueToShading;

            comboBoxIvCurves.Items.Clear();
            comboBoxIvCurves.Items.Add(Resources.RS_Nein);
            comboBoxIvCurves.Items.Add(Resources.RS_Alle);
            comboBoxIvCurves.Items.Add(Resources.RS_MPPTracker);
            
            // WithIvCurves is used as the index into these three items, and only a value of 2, the
            // MPP tracker entry, makes the tracker number field visible.
            comboBoxIvCurves.SelectedIndex = ProgramManagement.Ini.Results.WithIvCurves;
            var visible = ProgramManagement.Ini.Results.WithIvCurves == 2;
            numericIvCurveMppTracker.Value = (decimal) ProgramManagement.Ini.Results.IvCurvesMppTrackerNr;
            numericIvCurveMppTracker.Visible = visible;

            // Selects the unit system whose ID equals the current one and stops at the first
            // match. With no match, the combo keeps the selection it got from data binding.
            foreach (UnitSystem v in comboBoxUnitSystem.Items)
            {
                if (v.ID == UnitSystems.CurrentSystemId)
                {
                    comboBoxUnitSystem.SelectedItem = v;
                    break;
                }
            }

            this.checkBoxFixProjectType.Checked = ProgramManagement.Ini.ProjectTypeOnProgramStart.LoadFixProjectType;
            
            // Selects the project type whose Id matches the stored start type. The combo is
            // enabled only while a fixed project type is to be loaded on start.
            foreach (BravoMex.PV.Models.SystemType item in comboBoxProjectType.Items)
            {
                if (item.Id == ProgramManagement.Ini.ProjectTypeOnProgramStart.SystemTypeId)
                {
                    comboBoxProjectType.SelectedItem = item;
                    break;
                }
            }
            comboBoxProjectType.Enabled = ProgramManagement.Ini.ProjectTypeOnProgramStart.LoadFixProjectType;
        }
    }
}
