/*
 * Copies the values of the options dialog's controls into the program's settings object Ini and,
 * when applying, into the open project's models, then writes Ini out. Both the apply and OK
 * buttons validate first and then call SaveSettings, which runs one Save step per settings block
 * in a fixed order, calls Ini.Save, and only then refreshes the autosave timer from Ini. The
 * asDefault flag decides the target of each block. When true, a fresh model is filled and copied
 * into Ini as the default. When false, the project's live model is changed in place. The remaining
 * helpers toggle controls, hide layout rows, show context help and rebuild the module-area nodes
 * of the simulation tree.
 */
using System;
using System.Drawing;
using QuareTix.Common;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.Model.Serialization;
using QuareTix.PV.Main.ProgramConfiguration;
using QuareTix.PV.Main.ProjectController;
using QuareTix.PV.Main.Units;
using Infragistics.Win;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main._oldStructure;
using BravoMex.PV.Models;
using BravoMex.Simulation.General;
using static QuareTix.PV.Main.Units.UnitSystems;
using static BravoMex.PV.Main.ProgramManagement.ProgramManagement;

namespace BravoMex.PV.GUI
{
    public partial class FormParameter : System.Windows.Forms.Form
    {

        #region Private Methoden

        #region ShowResetOptionsText()

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowResetOptionsText()
        {
            // The grey colour sets this label apart from the normal black text used elsewhere on
            // the form.
            lblProjectVersion.ForeColor = SystemColors.ControlDarkDark;
            // A line break is passed as the format argument, so the resource text breaks its line
            // wherever its placeholder sits.
            lblProjectVersion.Text = string.Format(Resources.RS_ResetOptionsText, "\r\n");
        }

        #endregion ShowResetOptionsText()

        #region Methode zum Speichern into Ini

        #region SaveSettings()

        /// <summary>
        /// Every Save step below only writes into in-memory objects. Ini.Save must come after all
        /// of them, or the file would miss the values written later.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveSettings(bool asDefault)
        {
            //Benutzer
            SaveUser();

            //Netzwerk & Steuerung
            SaveAcNetz(asDefault);
            // With asDefault false these steps change ProjectModel's own objects at once. Values
            // stay in the project even if a later step throws.
            SaveStandort(asDefault);
            // SaveVerschaltung and SaveVerschaltungskriterien write different objects, so their
            // order does not affect each other's values.
            SaveVerschaltung(asDefault);
            SaveVerschaltungskriterien(asDefault);

            //Ausgabe & Kennzahlen
            SaveReport(asDefault);
            // SaveWerteEinheiten, SaveProgramm and SaveDatabase ignore the default flag and always
            // write to Ini, whichever button was pressed.
            SaveWerteEinheiten(asDefault);
            SaveProgramm();

            // Stores the grid's users and the chosen database mode before the file is written.
            SaveDatabase();

            // This runs after SaveProgramm, so the file holds the autosave switch set from
            // chkAutoSave.
            Ini.Save();

            //Autosave-Timer
            Autosave.SetOptions(Ini.Autosave.AutoSaveEnabled, Ini.Autosave.AutoSaveIntervall);
        }

        #endregion SaveSettings()

        #region SaveDatabase()

        /// <summary>
        /// The mode goes both into Ini and straight onto the running Database controller, so the
        /// change applies to the current session as well as to the file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveDatabase()
        {
            // The grid rows are read in display order, so users keep that order in the stored
            // list.
            var users = GetUsersFromDgv();
            Ini.Db.Users.Assign(users);
            Ini.Db.DatabaseMode = databaseMode;
            BravoMex.PV.Main.Controller.Database.Mode = databaseMode;
        }

        #endregion SaveDatabase()

        #region GetUsersFromDgv()

        /// <summary>
        /// Builds a new list on each call, one entry per grid row, by way of GetUserFromDgvRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Collections.Generic.List<DbUserIdEntry> GetUsersFromDgv()
        {
            // An empty grid gives an empty list, which Assign then receives as the whole user set.
            var users = new System.Collections.Generic.List<DbUserIdEntry>();
            foreach (System.Windows.Forms.DataGridViewRow row in dgvUsers.Rows)
            {
                users.Add(GetUserFromDgvRow(row));
            }
            return users;
        }

        #endregion GetUsersFromDgv()

        #region GetUserFromDgvRow()

        /// <summary>
        /// Reads cell 0 into the first constructor argument and cell 1 into the second. This is the
        /// same order in which BuildUserDgvRow writes Id and Name, so a row built there reads back
        /// to an equal pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private DbUserIdEntry GetUserFromDgvRow(DataGridViewRow row)
        {
            // An empty cell casts to a null string. A cell holding a non-string value makes the
            // cast throw InvalidCastException.
            return new DbUserIdEntry((string)row.
                Cells[0].Value, (string)row.Cells[1].Value);
        }

        #endregion GetUserFromDgvRow()

        #region BuildUserDgvRow()

        /// <summary>
        /// Creates a detached two-cell row for the users grid. The caller must add it to dgvUsers
        /// before it is shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Windows.Forms.DataGridViewRow BuildUserDgvRow(DbUserIdEntry user)
        {
            // The row has no cells until two text cells are added. SetValues needs cells to put
            // its two values into.
            var r = new System.Windows.Forms.DataGridViewRow();

            r.Cells.Add(new DataGridViewTextBoxCell());
            r.Cells.Add(new DataGridViewTextBoxCell());
            // Id goes to cell 0 and Name to cell 1, matching what GetUserFromDgvRow reads back.
            r.SetValues(user.Id, user.Name);

            return r;
        }

        #endregion BuildUserDgvRow()

        #region SaveUser()

        /// <summary>
        /// Overwrites the contact data in Ini on every save, from the text boxes and from the
        /// bildpfad field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveUser()
        {
            var userData = Ini.UserData;
            userData.Ansprechpartner = txtAnsprechpartner.Text;
            userData.Unternehmen = txtUnternehmen.Text;
            userData.Adresse1 = txtAdresse1.Text;
            userData.Adresse2 = txtAdresse2.Text;
            userData.Land = txtLand.Text;
            userData.Telefon = txtTelefon.Text;
            userData.Telefax = txtTelefax.Text;
            userData.EMail = txtEMail.Text;
            // The image path comes from a field and not from a text box, so it keeps whatever
            // value the field held when saving.
            userData.Bildpfad = bildpfad;
        }

        #endregion SaveUser()

        #region Netzwerk und Steuerung

        #region SaveAcNetz()

        /// <summary>
        /// With asDefault true the values go into a throwaway AcGridModel that is then copied into
        /// Ini. With false they are written directly into the project's AC grid model.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveAcNetz(bool asDefault)
        {
            var acGrid = asDefault ? new AcGridModel() : ProjectModel.AcGridModel;
            // The combo index is zero-based, so index 0 stores 1 phase and index 2 stores 3
            // phases. The item order must stay ascending from one phase.
            acGrid.Data.AnzahlPhasen.Value = cboAnzahlPhasen.SelectedIndex + 1;
            acGrid.Data.NetzSpannung.Value = nudNetzSpannung.Value.ToDouble();
            // The percentage is turned into a fraction rounded to five decimals. For example, 1.3
            // becomes about 1.29999995 as a float, 0.0129999995 after the division, and 0.013
            // after rounding.
            acGrid.Data.Gesamtverlust.Value = Math.Round(nudGesamtverlust.Value.ToFloat() / 100d, 5);
            acGrid.Data.Verschiebefaktor.Value = nudVerschiebefaktor.Value.ToDouble();
            acGrid.Data.CO2kWh.Value = nudCO2kWh.Value.ToDouble();
            acGrid.Data.ProzentualeAbregelung.ValueGui = nudProzentualeAbregelung.Value.ToDouble();
            acGrid.Data.IstProzentualeAbregelung = chkProzentualeAbregelung.Checked;
            acGrid.Data.AbregelungAmWR = chkAbregelungAmWR.Checked;

            // In project mode the project model was already changed above, so nothing more is
            // needed here.
            if (asDefault)
            {
                Ini.AcNetz.AssignFrom(acGrid);
                return;
            }
        }

        #endregion SaveAcNetz()

        #region SaveStandort()

        /// <summary>
        /// Fills a meteo model and a PV module losses model, either fresh for defaults or the
        /// project's own, and then handles the per-module-area loss settings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveStandort(bool asDefault)
        {
            var meteo = asDefault ? new MeteoModel() : ProjectModel.MeteoModel;
            var losses = asDefault ? new PvModuleLossesModel() : ProjectModel.PvGeneratorModel.Data.PvModuleLossesModel;
            meteo.Data.LossesDueToSpectralMismatch.ValueGui = nudSpectralMismatch.Value.ToDouble();
            meteo.Data.IsIrradianceInOneMinuteResolution = chkOneMinuteResolution.Checked;
            // This stores the combo's index itself, not an item value, so the combo's item order
            // fixes the stored number.
            meteo.Data.WithDiffuseAndDirectIrradiance = cboDiffuseAndDirectIrradiance.SelectedIndex;
            meteo.Data.DiffuseAndDirectIrradianceModuleAreaNr = (int)nudDiffuseAndDirectIrradianceModuleAreaNr.Value;
            // Both casts turn a combo index into an enum, so the combo items must be listed in the
            // same order as the enum members.
            meteo.Data.DiffuseModel = (DiffuseModelType)cboDiffuseModel.SelectedIndex;
            meteo.Data.TranspositionModel = (TranspositionModelType)cboTranspositionModel.SelectedIndex;

            (pnlSimulationsparameter.Controls[0] as ucSimulationsparameter).WriteSimulationsparameter(losses);

            // For defaults only the loss part of the meteo model is taken over. The per-area flag
            // is stored as the text that bool.ToString gives, "True" or "False".
            if (asDefault)
            {
                // The other meteo fields set above stay only in the throwaway model when saving
                // defaults.
                Ini.Meteo.AssignVerlusteFrom(meteo);
                Ini.VerlustePV.AssignFrom(losses);
                Ini.VerlustePV.AreasAreDefinedSingle = chkAreasDefinedSingle.Checked.ToString();
                return;
            }

            // Each module area tab's own parameter control writes its values with no target
            // passed, unlike the global control above, which is given the losses model.
            foreach (var tab in tabModuleAreas.Tabs)
                (tab.TabPage.Controls[0] as ucSimulationsparameter).WriteSimulationsparameter();

            // The project's per-area flag is set only in project mode. Defaults keep it as the
            // string set above.
            ProjectModel.PvGeneratorModel.Data.HasPvModuleLossesPerModuleArea = chkAreasDefinedSingle.Checked;
        }

        #endregion SaveStandort()

        #region SaveVerschaltung()

        /// <summary>
        /// The dimensioning factor fields are filled by SaveVerschaltungsgrenzen first, then the
        /// MPP voltage, current, system voltage, temperature and unbalanced-load limits are set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveVerschaltung(bool asDefault)
        {
            // In project mode this is the project's inverter limits object itself, so every
            // assignment below changes the project at once.
            var grenzen = asDefault ? new VerschaltungsGrenzen() : ProjectModel.AllInverterModel.Verschaltungsgrenzen;

            // cmdDimFaktorBerechnen_Click calls the same helper, so both paths read the
            // dimensioning factor controls in the same way.
            SaveVerschaltungsgrenzen(grenzen);

            // Each limit control gives a relative and an absolute value. Both are stored, and the
            // limits model decides how they are used.
            grenzen.RelMaxMppUFaktor.ValueGui = ucMaxMppU.RelVal;
            grenzen.AbsMaxMppUFaktor.ValueGui = ucMaxMppU.AbsVal;

            grenzen.RelMinMppUFaktor.ValueGui = ucMinMppU.RelVal;
            grenzen.AbsMinMppUFaktor.ValueGui = ucMinMppU.AbsVal;

            grenzen.RelMaxIwr.ValueGui = ucMaxIwr.RelVal;
            grenzen.AbsMaxIwr.ValueGui = ucMaxIwr.AbsVal;
            grenzen.MaxSystemSpannung.Value = nudMaxSystemSpannung.Value.ToDouble();
            grenzen.IstMaxSystemSpannung = chkMaxSystemSpannung.Checked;

            // Value1 of each temperature control goes to the G field and Value2 to the T field of
            // the same limit.
            grenzen.GMinMppU.Value = ucMinMppUTemperature.Value1;
            grenzen.TminMppU.ValueGui = ucMinMppUTemperature.Value2;

            grenzen.GMaxMppU.Value = ucMaxMppUTemperature.Value1;
            grenzen.TmaxMppU.ValueGui = ucMaxMppUTemperature.Value2;

            grenzen.GLeerU.Value = ucLeerlaufTemperature.Value1;
            grenzen.TleerU.ValueGui = ucLeerlaufTemperature.Value2;

            // The unbalanced-load switch and its value are stored separately, so the number is
            // kept even while the check box is off.
            grenzen.IstSchieflast = chkSchieflast.Checked;
            grenzen.Schieflast.Value = nudSchieflast.Value.ToDouble();

            grenzen.NecTemperatures = chkNecTemperatures.Checked;

            // Copies the filled limits into Ini only when defaults are being saved.
            if (asDefault)
            {
                Ini.Verschaltung.Grenzen.AssignFrom(grenzen);
                return;
            }
        }

        #endregion SaveVerschaltung()

        #region SaveVerschaltungsgrenzen()

        /// <summary>
        /// Writes only the four dimensioning factor bounds and the compute switch into the object
        /// it is given. It does not decide whether that object is a project, default or temporary
        /// one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveVerschaltungsgrenzen(VerschaltungsGrenzen grenzen)
        {
            grenzen.AbsMinDimFaktor.ValueGui = ucDimFaktor.AbsMin;
            grenzen.RelMinDimFaktor.ValueGui = ucDimFaktor.RelMin;
            grenzen.RelMaxDimFaktor.ValueGui = ucDimFaktor.RelMax;
            grenzen.AbsMaxDimFaktor.ValueGui = ucDimFaktor.AbsMax;
            grenzen.IstDimFaktorBerechnen = chkDimFaktorBerechnen.Checked;
        }

        #endregion SaveVerschaltungsgrenzen()

        #region SaveVerschaltungskriterien()

        /// <summary>
        /// Inverter count per side and the tolerance flag go to Ini every time. The criteria object
        /// follows the asDefault rule.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveVerschaltungskriterien(bool asDefault)
        {
            // Convert.ToInt32 on a null selection returns 0, so having no selection stores zero,
            // not an exception.
            Ini.Verschaltung.Wechselrichter.AnzahlVsProSeite = System.Convert.ToInt32(cboAnzahlVsProSeite.SelectedItem);
            Ini.Verschaltung.Wechselrichter.IsToleranz = chkToleranz.Checked;

            // In project mode the project's criteria object is edited in place.
            var kriterien = asDefault ? new VerschaltungsKriterien() : ProjectModel.AllInverterModel.Verschaltungskriterien;
            kriterien.IsFreeMPP = chkFreeMpp.Checked;
            kriterien.IsMaxBelegen = chkMaxBelegen.Checked;
            // The selected item is turned into the number of inverter types through the ToInt
            // extension.
            kriterien.AnzahlWRTypen.Value = cboAnzahlWRTypen.SelectedItem.ToInt();

            if (asDefault)
            {
                Ini.Verschaltung.Kriterien.AssignFrom(kriterien);
                return;
            }
        }

        #endregion SaveVerschaltungskriterien()

        #endregion Netzwerk und Steuerung

        #region Ausgabe und Kennzahlen

        #region SaveReport()

        /// <summary>
        /// Sets the preset and the tree check states on a report model. The language and the four
        /// export flags go to shared settings whatever asDefault is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveReport(bool asDefault)
        {
            var reportModel = asDefault ? new ReportModel() : ProjectModel.ReportModel;
            // Unboxing SelectedValue to the enum throws if the combo has no selected value.
            var preset = (ReportPresetType)cboReportPreset.SelectedValue;
            // The preset must be known before GetReportOptionData runs, because the tree's check
            // states are written into that preset's items.
            reportModel.Data.SelectedPreset = preset;
            reportModel.HideContentNotMatchingTheProject = chkHideContentNotMatching.Checked;

            GetReportOptionData(reportModel, preset);

            // The language is taken from the data value of the selected list item, not from its
            // display text.
            reportLanguageSettings.SelectedLanguage = ((cboReportLanguage.SelectedItem as ValueListItem).DataValue).ToString();
            Ini.Report.OpenFileAfterExport = chkOpenFileAfterExport.Checked;
            Ini.Report.ShowPreviewAutomatically = chkShowPreviewAutomatically.Checked;
            Ini.Report.HoheAufloesung = chkHoheAufloesung.Checked;
            Ini.Report.ScreenshotsQuerformat = chkScreenshotsQuerformat.Checked;

            if (asDefault)
            {
                // Unlike the other Save steps there is no early return here. Nothing follows the
                // block, so the result is the same.
                Ini.Report.AssignFrom(reportModel);
            }
        }
        #endregion SaveReport()

        #region GetReportOptionData()

        /// <summary>
        /// Walks every root node of the report options tree and hands each to the recursive writer,
        /// with the model and preset passed through.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetReportOptionData(ReportModel reportModel, ReportPresetType preset)
        {
            foreach (System.Windows.Forms.TreeNode node in tvReportOptions.Nodes)
            {
                GetReportOptionDataRecursive(node, reportModel, preset);
            }
        }

        #endregion GetReportOptionData()

        #region GetReportOptionDataRecursive()

        /// <summary>
        /// Depth first, each node's check state is written into the config item with the same Id
        /// under the given preset. A parent is written before its children.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetReportOptionDataRecursive(TreeNode node, ReportModel reportModel, ReportPresetType preset)
        {
            // Every node's Tag must hold a ReportConfigItemModel. Any other Tag leaves item null,
            // and the next line throws NullReferenceException.
            var item = node.Tag as ReportConfigItemModel;
            reportModel.GetConfigItemById(preset, item.Id).Data.Checked = node.Checked;

            foreach (TreeNode child in node.Nodes)
            {
                GetReportOptionDataRecursive(child, reportModel, preset);
            }
        }

        #endregion GetReportOptionDataRecursive()

        #region SaveWerteEinheiten()

        /// <summary>
        /// Export units and list separator are always stored as the combo's item text. The
        /// asDefault flag is not used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveWerteEinheiten(bool asDefault)
        {
            // ToString on a null SelectedItem throws, so both unit combos need a selection before
            // saving.
            Ini.Export.EnergyUnit = cboEnergyUnit.SelectedItem.ToString();
            Ini.Export.TemperatureUnit = cboTemperatureUnit.SelectedItem.ToString();
            Ini.Export.ListSeparator = txtListSeparator.Text;
        }

        #endregion SaveWerteEinheiten()

        #region SaveProgramm()

        /// <summary>
        /// Stores the program-wide options directly in Ini, plus the current unit system.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveProgramm()
        {
            // CurrentSystemId is changed only when a unit system is selected. Otherwise the
            // previous system stays in effect.
            if (cboUnitSystem.SelectedItem != null)
            {
                CurrentSystemId = ((UnitSystem)cboUnitSystem.SelectedItem).ID;
            }

            Ini.Update.IsOnceADay = chkUpdateOnceADay.Checked;
            Ini.GuiProperties.ShowPageChangeMessage = chkShowPageChangeMessage.Checked;
            Ini.GuiProperties.ShowSimulationAbortedMessage = chkShowSimulationAbortedMessage.Checked;
            Ini.GuiProperties.ShowUserIsOnlineWindow = chkShowUserIsOnlineWindow.Checked;
            Ini.GuiProperties.ShowUserIsOfflineWindow = chkShowUserIsOfflineWindow.Checked;
            Ini.Results.SaveHourlySimulationResults = chkSaveHourlySimulationResults.Checked;
            Ini.Results.SaveOneMinuteSimulationResults = chkSaveOneMinuteSimulationResults.Checked;
            Ini.Results.SaveIVCurves = chkSaveIVCurves.Checked;
            Ini.Results.CalculateYieldLossDueToShading = chkCalculateYieldLossDueToShading.Checked;
            // Stores the combo's index itself, as with the irradiance combo in SaveStandort.
            Ini.Results.WithIvCurves = cboWithIvCurves.SelectedIndex;
            Ini.Results.IvCurvesMppTrackerNr = (int)nudIvCurvesMppTrackerNr.Value;
            Ini.UserProjectsPath = txtUserProjectsPath.Text;
            // Only the switch is set here. SaveSettings later reads it together with the existing
            // interval to reset the autosave timer.
            Ini.Autosave.AutoSaveEnabled = chkAutoSave.Checked;
            Ini.UsageStatistics.IsActive = chkUsageStatistics.Checked;
            Ini.ProjectTypeOnProgramStart.LoadFixProjectType = chkLoadFixProjectType.Checked;
            // The system type id is written only while a fixed type is chosen. When unchecked, the
            // last stored id stays in Ini unchanged.
            if (chkLoadFixProjectType.Checked)
                Ini.ProjectTypeOnProgramStart.SystemTypeId = ((SystemType)cboSystemType.SelectedItem).Id;
        }

        #endregion SaveProgramm()

        #endregion Ausgabe und Kennzahlen

        #endregion Methode zum Speichern into Ini

        #region Uebernehmen-Button

        /// <summary>
        /// Apply button: checks the input, saves into the open project and not as defaults, and
        /// then sends the error reports that were collected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdUebernehmen_Click(object sender, System.EventArgs e)
        {
            // DialogResult None stops the dialog from closing, so the user can correct the input.
            if (HasInvalidInput())
            {
                DialogResult = DialogResult.None;
                return;
            }

            // This is set before saving. If a save step throws, DialogResult is already OK, while
            // the remaining steps and Ini.Save have not run.
            DialogResult = DialogResult.OK;

            SaveSettings(false);

            //Fehlernachricht senden
            SendErrorReports();
        }

        #endregion Uebernehmen-Button

        #region SendErrorReports()

        /// <summary>
        /// Hands collecting and sending of error reports to the shared ErrorController instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SendErrorReports()
        {
            ErrorController.Instance.CollectErrorsAndSend();
        }

        #endregion SendErrorReports()

        #region Hilfe-Button

        /// <summary>
        /// Forwards to ShowHelp, which picks the help topic for the current tab.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdHilfe_Click(object sender, System.EventArgs e)
        {
            ShowHelp();
        }

        #endregion Hilfe-Button

        #region OK_Click()

        /// <summary>
        /// OK button: after validation it saves every block as a program default, so the open
        /// project's models are left unchanged by the asDefault steps.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            // Unlike the apply button, DialogResult is not set here.
            if (HasInvalidInput())
            {
                return;
            }

            SaveSettings(true);
        }

        #endregion OK_Click()

        #region SetStandardValues_Click()

        /// <summary>
        /// Passes true to SetStandardValues.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdSetStandardValues_Click(object sender, System.EventArgs e)
        {
            SetStandardValues(true);
        }

        #endregion SetStandardValues_Click()

        #region EnableControlsAcNetz()

        /// <summary>
        /// Event handler that enables the percentage curtailment value, the curtail-at-inverter
        /// check box and the unit label only while percentage curtailment is checked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void EnableControlsAcNetz(object sender, System.EventArgs e)
        {
            var enabled = chkProzentualeAbregelung.Checked;
            nudProzentualeAbregelung.Enabled = enabled;
            chkAbregelungAmWR.Enabled = enabled;
            lblAbregelungUnit.Enabled = enabled;
        }

        #endregion EnableControlsAcNetz()

        #region Methode um Zeilen-Sichtbarkeit in Table-Layout-Panel zu setzen

        /// <summary>
        /// Hides a row of tlpNetzwerk by setting its height to 0, or shows it at the given height,
        /// which is 30 unless one is passed. The control's own visibility is not changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetRowVisibility(Control control, bool visible, int height = 30)
        {
            // The row index is looked up from the control, so moving a control to another row
            // moves the row this affects.
            int row = tlpNetzwerk.GetRow(control);
            tlpNetzwerk.RowStyles[row].Height = visible ? height : 0;
        }

        #endregion Methode um Zeilen-Sichtbarkeit in Table-Layout-Panel zu setzen

        #region Methode um die Entsprechenden Einstellungsblöcke auszublenden

        /// <summary>
        /// The network and control panel row is always hidden. The curtailment rows are shown only
        /// when the project's system type has an on-grid part.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HideSettingBlocks()
        {
            //Netzwerk & Steuerung
            SetRowVisibility(pnlNetzwerkSteuerung, false);

            //AC-Netz
            SetRowVisibility(chkProzentualeAbregelung, ProjectModel.SystemTypeInfo.HasOnGrid);
            // The curtailment panel takes a 60-high row, twice the default, because it is taller
            // than a single-line row.
            SetRowVisibility(pnlAbregelung, ProjectModel.SystemTypeInfo.HasOnGrid, 60);
            // The two controls are also hidden directly, as well as their row height being set to
            // zero.
            nudProzentualeAbregelung.Visible = ProjectModel.SystemTypeInfo.HasOnGrid;
            chkProzentualeAbregelung.Visible = ProjectModel.SystemTypeInfo.HasOnGrid;
        }

        #endregion Methode um die Entsprechenden Einstellungsblöcke auszublenden

        #region Help-Button click

        /// <summary>
        /// Maps the selected tab's index to a help topic through the Register enum, so the tab
        /// order must match the enum values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowHelp()
        {
            // Every switch branch assigns helpId, so this initial value is always replaced.
            string helpId = string.Empty;
            switch (tabOptions.SelectedTab.Index)
            {
                case (int)Register.Anwender:
                    helpId = HelpIDs.Options_User;
                    break;

                case (int)Register.Erweitert:
                    helpId = HelpIDs.Options_Extended;
                    break;

                case (int)Register.Datenbank:
                    helpId = HelpIDs.Options_Databases;
                    break;

                case (int)Register.Rueckzugstandart:
                    helpId = HelpIDs.Options_ResetToDeliveryStatus;
                    break;

                case (int)Register.Netzwerk:
                    helpId = HelpIDs.SystemTypeACNetz;
                    break;

                case (int)Register.Verlustmodelle:
                    helpId = HelpIDs.Options_PvModulesMoreParameter;
                    break;

                case (int)Register.Wechselrichter:
                    helpId = HelpIDs.Inverter_ConfigurationLimits;
                    break;

                case (int)Register.Verschaltung:
                    helpId = HelpIDs.Options_AutomaticConfigurationInverters;
                    break;

                case (int)Register.Ausgabe:
                    helpId = HelpIDs.Presentation;
                    break;

                case (int)Register.Kennzahlen:
                    helpId = HelpIDs.PresentationSimulationResults;
                    break;

                // Tabs without their own case open the general options help.
                default:
                    helpId = HelpIDs.Optionen;
                    break;
            }
            (new BravoMex.PV.Main.HelpController.HelpController()).ShowHelp(helpId);
        }

        #endregion Help-Button click

        #region Methode(n) um die fixe oder prozentuale Einstellung der Simulationsparameter je nach ausgewählten Option umzuschalten

        /// <summary>
        /// Switches between one global simulation parameter panel and per-module-area entries in
        /// the simulation options tree.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SwitchSimulationParameterMode(bool perModuleArea)
        {
            pnlSimulationsparameter.Visible = !perModuleArea;

            //Add PV-generatorfield nodes
            Option modulfeld = OptionsGroup.Inst.SimulationModulfeld;

            // The parent node is found by root and child index from the module field option, so
            // the tree layout must match those indexes.
            TreeNode nodeModuleArea = tvSimulationOptions.Nodes[
                    modulfeld.RootNodeIdx].Nodes[modulfeld.ChildNodeIdx];
            // Each module area gets a child node keyed by its Id string. Existing keys are
            // skipped, so calling this again adds only new areas and no duplicates.
            if (perModuleArea == true)
            {
                foreach (var moduleArea in ProjectModel.PvGeneratorModel.Data.ModuleAreaList)
                {
                    if (!nodeModuleArea.Nodes.ContainsKey(moduleArea.Data.Id.ToString()))
                        nodeModuleArea.Nodes.Add(moduleArea.Data.Id.ToString(), moduleArea.Data.Name);
                }

            }
            else
                nodeModuleArea.Nodes.Clear();

            // Expanding the whole tree makes the newly added module-area nodes visible at once.
            tvSimulationOptions.ExpandAll();
        }

        #endregion Methode(n) um die fixe oder prozentuale Einstellung der Simulationsparameter je nach ausgewählten Option umzuschalten

        #region cmdDimFaktorBerechnen_Click()

        /// <summary>
        /// Reads only the dimensioning factor controls into a new limits object, so neither the
        /// project nor Ini is changed, and passes it to UpdateDimFaktorInfo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdDimFaktorBerechnen_Click(object sender, System.EventArgs e)
        {
            // The wait cursor stays on while UpdateDimFaktorInfo runs and is set back to the
            // default afterwards.
            Cursor.Current = BravoMex.Infrastructure.Common.GUI.AlsavexCursors.GardazoCursors.WaitCursor;
            VerschaltungsGrenzen vg = new VerschaltungsGrenzen();
            SaveVerschaltungsgrenzen(vg);

            UpdateDimFaktorInfo(vg);
            Cursor.Current = Cursors.Default;
        }

        #endregion cmdDimFaktorBerechnen_Click()

        #endregion Private Methoden
    }
}
