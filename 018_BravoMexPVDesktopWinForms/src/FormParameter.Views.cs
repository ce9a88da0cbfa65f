using System;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Units;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using ExportUnits = BravoMex.Infrastructure.Resources.Enums.Units;

namespace BravoMex.PV.Desktop.WinForms
{
    // Members the other FormParameter parts call and none of them declares, written from their callers.
    public partial class FormParameter
    {
        /// <summary>
        /// Sets up every option page once. The constructor selects the requested page afterwards and
        /// fills the values last (ResetToDefault).
        /// </summary>
        private void InitializeOptionPages()
        {
            InitView();
            InitReport();
            FillPageResetToDeliveryStatus();
        }

        /// <summary>
        /// Shows the settings the dialog opens with: the open project's values and the program
        /// options, not the stored defaults.
        /// </summary>
        private void ResetToDefault()
        {
            ChangeFormData(false);
        }

        /// <summary>
        /// Fills all pages, with the ini defaults (useDefaults) or with the values of the open
        /// project. WriteFormData is the way back.
        /// </summary>
        private void ChangeFormData(bool useDefaults)
        {
            UpdateView(useDefaults);
            FillPageUser();
            InitializeReport(useDefaults);
        }

        /// <summary>
        /// The window title. For a project that already holds simulation results the warnings that
        /// a change needs a new simulation are shown, otherwise they are hidden.
        /// </summary>
        private void UpdateFormTitle(bool isSimulated)
        {
            Text = Resources.RS_Optionen;
            ucSimulationsparameter_SetWarningLabelVisibility(isSimulated);
        }

        /// <summary>
        /// Selects the unit system with this ID in the list. An unknown ID leaves the selection as it is.
        /// </summary>
        private Guid UnitSystemShortId
        {
            set
            {
                foreach (UnitSystem unit in comboBoxUnitSystem.Items)
                {
                    if (unit.ID == value)
                    {
                        comboBoxUnitSystem.SelectedItem = unit;
                        break;
                    }
                }
            }
        }

        private void InitAcGridUnitLabels()
        {
            AcGridModel acGridModel = ProjectController.ProjectModel.AcGridModel;
            // Each caption names the unit its editor expects, e.g. "... [V]".
            labelNetzspannung.Text = $"{Resources.RS_NetzspannungZwischenPhaseUndNullleiter} [{acGridModel.Data.NetzSpannung.UnitText}]";
            labelLeitungsverluste.Text = $"{Resources.RS_Leitungsverluste} [{acGridModel.Data.Gesamtverlust.UnitText}]";
            labelCo2Einsparung.Text = $"{Resources.RS_SpezifischeCO2EinsparungDurchPVStrom} [{acGridModel.Data.CO2kWh.UnitText}]";
        }

        private void InitExportView()
        {
            // The units ExportOptions converts to; any energy unit other than Ws and Wh counts as kWh.
            comboBoxExportEnergyUnit.Items.Clear();
            comboBoxExportEnergyUnit.Items.AddRange(new object[] { ExportUnits.Ws, ExportUnits.Wh, "kWh" });
            comboBoxExportTemperatureUnit.Items.Clear();
            comboBoxExportTemperatureUnit.Items.AddRange(new object[] { ExportUnits.C, ExportUnits.K });
        }

        private void UpdateSimulationView(bool useDefaults)
        {
            MeteoModel meteoModel = useDefaults ? new MeteoModel() : ProjectController.ProjectModel.MeteoModel;
            if (useDefaults)
            {
                ProgramManagement.Ini.Meteo.CopyVerlusteTo(meteoModel);
            }
            radioButtonZeitschrittMinute.Checked = meteoModel.Data.IsIrradianceInOneMinuteResolution;
            radioButtonZeitschrittStunde.Checked = !meteoModel.Data.IsIrradianceInOneMinuteResolution;

            // The result options are program settings, kept in the ini for every project.
            checkBoxStuendlicheErgebnisseSpeichern.Checked = ProgramManagement.Ini.Results.SaveHourlySimulationResults;
            checkBoxMinuetlicheErgebnisseSpeichern.Checked = ProgramManagement.Ini.Results.SaveOneMinuteSimulationResults;
            checkBoxKennlinienSpeichern.Checked = ProgramManagement.Ini.Results.SaveIVCurves;
            checkBoxAbschattungBerechnen.Checked = ProgramManagement.Ini.Results.CalculateYieldLossDueToShading;
        }

        private void UpdateProjectTypeView()
        {
            checkBoxFesterProjekttyp.Checked = ProgramManagement.Ini.ProjectTypeOnProgramStart.LoadFixProjectType;
            foreach (SystemType item in comboBoxProjectType.Items)
            {
                if (item.Id == ProgramManagement.Ini.ProjectTypeOnProgramStart.SystemTypeId)
                {
                    comboBoxProjectType.SelectedItem = item;
                    break;
                }
            }
            // The start project type can be picked only while a fixed project type is enabled.
            comboBoxProjectType.Enabled = ProgramManagement.Ini.ProjectTypeOnProgramStart.LoadFixProjectType;
        }

        private void UpdateCurtailmentControls()
        {
            bool curtailmentEnabled = checkBoxCurtailment.Checked;
            numericCurtailment.Enabled = curtailmentEnabled;
            radioClippingRelativeToDcPower.Enabled = curtailmentEnabled;
            radioClippingAbsolute.Enabled = curtailmentEnabled;
            // Without consumption the curtailment is always at the inverter (see UpdateAcGridView),
            // so the place can be chosen only for systems with consumption.
            bool placeSelectable = curtailmentEnabled && ProjectController.ProjectModel.SystemHasConsumption;
            radioCurtailmentAtInverter.Enabled = placeSelectable;
            radioCurtailmentAtFeedInPoint.Enabled = placeSelectable;
        }

        private void SetVisibilityDatabasePathControls(bool visible)
        {
            panelDatabaseConnection.Visible = visible;
        }
    }
}
