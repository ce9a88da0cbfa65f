/*
 * Moves option values between this dialog's controls and two stores: the ProgramManagement.Ini
 * settings and the model instances of the open ProjectController.ProjectModel. The Fill methods
 * copy stored settings into controls. WriteFormData walks every option page in a fixed order and
 * saves the Ini at the end. The Apply button calls it with isDefault true: project-type pages then
 * write into freshly created models, which are handed to the Ini sections as defaults. The OK
 * button calls it with isDefault false: those pages then write straight into the project's own
 * models. Both paths always write the user, program-option, export and database settings to the
 * Ini.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using QuareTix.Common;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.Model.Serialization;
using QuareTix.PV.Main.ProgramConfiguration;
using QuareTix.PV.Main.Units;
using BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.ProgramManagement.Internal.Ini;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using AlsavexMessageBox = QuareTix.Common.Forms.Helper.AlsavexMessageBox;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class FormParameter : Form
    {
        #region Private Methods

        // Visual Data Fill

        #region User

        private void FillPageUser()
        {
            tbPfad.Text = ProgramManagement.Paths.UserProjectsDir;
            cbAutoSave.Checked = ProgramManagement.Ini.Autosave.AutoSaveEnabled;
            cbUsageStatistics.Checked = ProgramManagement.Ini.UsageStatistics.IsActive;
            cbAutoProductsUpdate.Checked = ProgramManagement.Ini.Update.IsOnceADay;
            cbShowPageChangeMessage.Checked = ProgramManagement.Ini.GuiProperties.ShowPageChangeMessage;
            cbShowAbortedSimulationMessage.Checked = ProgramManagement.Ini.GuiProperties.ShowSimulationAbortedMessage;
            cbShowIsOnlineMessage.Checked = ProgramManagement.Ini.GuiProperties.ShowUserIsOnlineWindow;
            cbShowIsOfflineMessage.Checked = ProgramManagement.Ini.GuiProperties.ShowUserIsOfflineWindow;
            cbHourlySimulationResults.Checked = ProgramManagement.Ini.Results.SaveHourlySimulationResults;
            cbOneMinSimResults.Checked = ProgramManagement.Ini.Results.SaveOneMinuteSimulationResults;
            cbIVCurves.Checked = ProgramManagement.Ini.Results.SaveIVCurves;
            cbYieldLossDueToShading.Checked = ProgramManagement.Ini.Results.CalculateYieldLossDueToShading;

            // The three items are added in the order that IvLoggingEnum values map to by casting,
            // so index 0 is RS_Nein. WriteProgramOptions casts SelectedIndex back to the enum, so
            // the item order and the enum order must stay aligned.
            cbWithIVCurves.Items.Clear();
            cbWithIVCurves.Items.Add(Resources.RS_Nein);
            cbWithIVCurves.Items.Add(Resources.RS_Alle);
            cbWithIVCurves.Items.Add(Resources.RS_MPPTracker);
            cbWithIVCurves.SelectedIndex = (int)ProgramManagement.Ini.Results.WithIvCurves;
            // The tracker number box is shown only for SpecificMppTracker. Its value is still
            // loaded and later saved when it is hidden.
            bool withOneSelected = ProgramManagement.Ini.Results.WithIvCurves == IvLoggingEnum.SpecificMppTracker;
            nupIVCurvesMPPTrackerNr.Value = ProgramManagement.Ini.Results.IvCurvesMppTrackerNr;
            nupIVCurvesMPPTrackerNr.Visible = withOneSelected;

            // Selects the first unit system whose ID matches the current one. If none matches, the
            // combo box keeps its previous selection.
            foreach (UnitSystem unit in cmbUnitsystem.Items)
            {
                if (unit.ID == UnitSystems.CurrentSystemId)
                {
                    cmbUnitsystem.SelectedItem = unit;
                    break;
                }
            }

            cbFixProjectType.Checked = ProgramManagement.Ini.ProjectTypeOnProgramStart.LoadFixProjectType;
            // The saved system type is selected by Id, first match wins. The combo box is editable
            // only while a fixed project type is checked, which mirrors WriteProgramOptions, where
            // the Id is written back only in that case.
            foreach (SystemType item in cbxSystemType.Items)
            {
                if (item.Id == ProgramManagement.Ini.ProjectTypeOnProgramStart.SystemTypeId)
                {
                    cbxSystemType.SelectedItem = item;
                    break;
                }
            }
            cbxSystemType.Enabled = ProgramManagement.Ini.ProjectTypeOnProgramStart.LoadFixProjectType;
        }

        #endregion User

        #region ResetToDeliveryStatus

        private void FillPageResetToDeliveryStatus()
        {
            // Rebuilds the warning text on each call. The sentence about kept user IDs is chosen
            // by count: two or more stored database users give the plural resource, one or none
            // the singular.
            lblResetDescription.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Resources.RS_AlleProgrammoptionenUndDieSprachauswahlWerdenAufDenZustandBeiInstallationDesProgrammsZurueckgesetzt);
            sb.AppendLine(ProgramManagement.Ini.Db.Users.Count() > 1 ? Resources.RS_IhreBenutzerIDsFuerDieOnlineDatenbankenBleibenErhalten : Resources.RS_IhreBenutzerIDFuerDieOnlineDatenbankenBleibtErhalten);
            sb.AppendLine(Resources.RS_DasZuruecksetzenHatKeineAuswirkungAufGespeicherteProjekte);
            sb.AppendLine();
            sb.AppendLine(Resources.RS_DieserVorgangKannNichtRueckgaengigGemachtWerden);
            lblResetDescription.Text = sb.ToString();
        }

        #endregion ResetToDeliveryStatus

        /// <summary>
        /// Order matters: every page writer fills the Ini or the project first, then Ini.Save
        /// persists the result. Autosave.SetOptions runs last so that it reads the values
        /// WriteProgramOptions has just stored. WriteUser, WriteProgramOptions, WriteExport and
        /// WriteDB take no part in the isDefault choice and always write to the Ini.
        /// </summary>
        private void WriteFormData(bool isDefault)
        {
            WriteUser();

            #region ACNetz

            WriteAcNetztyp(isDefault);
            #endregion ACNetz

            #region Modulfeld

            WriteMeteoSimulation(isDefault);

            #endregion Modulfeld

            #region Verschaltung

            WriteVerschaltungGrenzen(isDefault);
            WriteVerschaltungSpeisemodule(isDefault);

            #endregion Verschaltung

            #region Presentation

            WritePresentation(isDefault);

            #endregion Presentation

            #region Export

            WriteExport(isDefault);

            #endregion Export

            #region User

            WriteProgramOptions();

            #endregion User

            #region DB
            WriteDB();

            #endregion DB

            #region Autosave

            ProgramManagement.Ini.Save();
            Autosave.SetOptions(ProgramManagement.Ini.Autosave.AutoSaveEnabled, ProgramManagement.Ini.Autosave.AutoSaveIntervall);

            #endregion Autosave
        }

        /// <summary>
        /// Replaces the stored user list with the grid's current rows. The chosen database mode
        /// goes into both the Ini and the running Database controller, so the new mode takes effect
        /// without a restart. The favourites filter is run after the mode change.
        /// </summary>
        private void WriteDB()
        {
            List<DbUserIdEntry> users = this.GetUsersFromUi();
            ProgramManagement.Ini.Db.Users.Assign(users);
            ProgramManagement.Ini.Db.DatabaseMode = selectedDatabaseMode;
            BravoMex.PV.Main.Controller.Database.Mode = selectedDatabaseMode;
            ProgramManagement.Ini.Db.FavoritesPerProductType.FilterFavorites();
        }

        /// <summary>
        /// Reads every row of dgvUsers in grid order, one entry per row.
        /// </summary>
        private List<DbUserIdEntry> GetUsersFromUi()
        {
            List<DbUserIdEntry> users = new List<DbUserIdEntry>();
            foreach (DataGridViewRow row in dgvUsers.Rows)
            {
                users.Add(this.GetUserEntryFromRow(row));
            }
            return users;
        }

        private DbUserIdEntry GetUserEntryFromRow(DataGridViewRow row)
        {
            // Column 0 and column 1 are passed to the DbUserIdEntry constructor in that order.
            // GetUiRowFromUser fills them with Id then Name, so both methods must keep the same
            // column order. A null cell value casts to a null string.
            return new DbUserIdEntry((string)row.Cells[0].Value, (string)row.Cells[1].Value);
        }

        private DataGridViewRow GetUiRowFromUser(DbUserIdEntry user)
        {
            // Builds a detached row with two text cells. SetValues fills them in order, so the row
            // only matches a grid whose first two columns are Id and Name.
            DataGridViewRow row = new DataGridViewRow();
            row.Cells.Add(new DataGridViewTextBoxCell());
            row.Cells.Add(new DataGridViewTextBoxCell());
            row.SetValues(user.Id, user.Name);
            return row;
        }

        private void WriteUser()
        {
            // Copies the contact text boxes one-to-one into the Ini user data. Bildpfad takes the
            // form's filePath field rather than a control value.
            IUserData userConfig = ProgramManagement.Ini.UserData;
            userConfig.Ansprechpartner = tbx_Kontaktperson.Text;
            userConfig.Unternehmen = tbxUnternehmen.Text;
            userConfig.Adresse1 = tbx_Zeile1.Text;
            userConfig.Adresse2 = tbx_Zeile2.Text;
            userConfig.Land = tbxLand.Text;

            userConfig.Telefon = tbx_Phone.Text;
            userConfig.Telefax = tbx_Fax.Text;
            userConfig.EMail = tbx_Mail.Text;
            userConfig.Bildpfad = filePath;
        }

        #region AcNetz

        private void WriteAcNetztyp(bool isDefault)
        {
            // With isDefault true a new AcGridModel collects the values and is then handed to
            // Ini.AcNetz. Otherwise the project's own AcGridModel is changed in place.
            AcGridModel acModel = isDefault ? new AcGridModel() : ProjectController.ProjectModel.AcGridModel; // Projekt-Instanz
            // The phase count is one more than the selected index, so index 2 stores 3 phases.
            acModel.Data.AnzahlPhasen.Value = uspAnzahlPhasen.SelectedIndex + 1;
            // The grid voltage is rounded to a whole number: 230.4 becomes 230.
            acModel.Data.NetzSpannung.Value = Math.Round(nupNetzspannung.Value.ToDouble());
            // The loss box holds a percentage. It is divided by 100 and rounded to 5 decimals, so
            // 1.234567 becomes 0.01234567 and is stored as 0.01235.
            acModel.Data.Gesamtverlust.Value = Math.Round(nupVerluste.Value.ToFloat() / 100d, 5);
            acModel.Data.Verschiebefaktor.Value = nupPhi.Value.ToDouble();
            acModel.Data.CO2kWh.Value = nupCO2.Value.ToDouble();
            acModel.Data.ProzentualeAbregelung.ValueGui = nupCurtailmentCapacity.Value.ToDouble();
            acModel.Data.HasAbregelung = cbxCurtailment.Checked;
            acModel.Data.AbregelungAmWR = cbxAC.Checked;
            acModel.Data.IsClippingRelativeToInstalledDCPower = cbxDCtoInstalledDCPower.Checked;

            if (isDefault)
            {
                ProgramManagement.Ini.AcNetz.AssignFrom(acModel);
            }
        }

        #endregion AcNetz

        #region Modulfeld

        private void WriteMeteoSimulation(bool isDefault)
        {
            // Both the meteo model and the module-loss model switch together between new default
            // instances and the project's instances.
            MeteoModel meteoModel = isDefault ? new MeteoModel() : ProjectController.ProjectModel.MeteoModel; // Projekt-Instanz
            PvModuleLossesModel modLossModel = isDefault ? new PvModuleLossesModel() : ProjectController.ProjectModel.PvGeneratorModel.Data.PvModuleLossesModel; // Projekt-Instanz

            meteoModel.Data.LossesDueToSpectralMismatch.ValueGui = nupLossesDueToSpectralMismatch.Value.ToDouble();
            meteoModel.Data.IsIrradianceInOneMinuteResolution = cbIrradianceResolution.Checked;
            // The diffuse/direct option is stored as the raw combo index. The two model types
            // below are casts of their indices, so the list order must follow the enum order.
            meteoModel.Data.WithDiffuseAndDirectIrradiance = cbDiffuseAndDirectIrradiance.SelectedIndex;
            meteoModel.Data.DiffuseAndDirectIrradianceModuleAreaNr = (int)nupDiffuseAndDirectIrradianceModuleAreaNr.Value;
            meteoModel.Data.DiffuseModel = (DiffuseModelType)cbxDiffuseModel.SelectedIndex;
            meteoModel.Data.TranspositionModel = (TranspositionModelType)cbxTranspositionModel.SelectedIndex;

            (pnlSimulationsparameter1.Controls[0] as ucSimulationsparameter).WriteSimulationsparameter(modLossModel);

            // In default mode the loss values go to two Ini sections, and the per-area flag is
            // stored there as the text of the bool. In project mode the flag is stored as a bool
            // instead.
            if (isDefault)
            {
                ProgramManagement.Ini.Meteo.AssignVerlusteFrom(meteoModel);
                ProgramManagement.Ini.VerlustePV.AssignFrom(modLossModel);

                ProgramManagement.Ini.VerlustePV.AreasAreDefinedSingle = cbxAreasAreDefinedSingle.Checked.ToString();
            }
            else
            {
                // In project mode every tab in tabSimParams is written as well. Each tab's first
                // control is a ucSimulationsparameter, and it is called without a target model.
                foreach (UltraTab tab in tabSimParams.Tabs)
                {
                    (tab.TabPage.Controls[0] as ucSimulationsparameter).WriteSimulationsparameter();
                }

                ProjectController.ProjectModel.PvGeneratorModel.Data.HasPvModuleLossesPerModuleArea = cbxAreasAreDefinedSingle.Checked;
            }
        }

        #endregion Modulfeld

        #region Verschaltung

        private void WriteVerschaltungGrenzen(bool isDefault)
        {
            // One model takes all limit values. In default mode it is a new instance that is
            // handed to the Ini at the end; otherwise it is the project's inverter limits, which
            // are edited directly.
            VerschaltungsGrenzen limitModel = isDefault ? new VerschaltungsGrenzen() : ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen;

            // The dimensioning-factor range is written through the shared helper, which
            // btnCalcMinMaxDimFaktor_Click also uses.
            WriteVoltageSpan(limitModel);
            limitModel.RelMaxMppUFaktor.ValueGui = gctMaxMppUEinstellungen.RelVal;
            limitModel.AbsMaxMppUFaktor.ValueGui = gctMaxMppUEinstellungen.AbsVal;
            limitModel.RelMinMppUFaktor.ValueGui = gctMinMppUEinstellungen.RelVal;
            limitModel.AbsMinMppUFaktor.ValueGui = gctMinMppUEinstellungen.AbsVal;
            limitModel.RelMaxIwr.ValueGui = gctMaxIwr.RelVal;
            limitModel.AbsMaxIwr.ValueGui = gctMaxIwr.AbsVal;
            limitModel.MaxSystemSpannung.Value = nmrMaxSystemSpannung.Value.ToDouble();
            limitModel.IstMaxSystemSpannung = chbMaxSystemSpannung.Checked;
            // Each blc control supplies a pair: Value1 goes to the G field and Value2 to the T
            // field of the same limit.
            limitModel.GMinMppU.Value = blcUMMppGrenzen.Value1;
            limitModel.TminMppU.ValueGui = blcUMMppGrenzen.Value2;
            limitModel.GMaxMppU.Value = blcUmmMppGrenzen.Value1;
            limitModel.TmaxMppU.ValueGui = blcUmmMppGrenzen.Value2;
            limitModel.GLeerU.Value = blcULeerGrenzen.Value1;
            limitModel.TleerU.ValueGui = blcULeerGrenzen.Value2;
            limitModel.IstSchieflast = chbSchieflast.Checked;
            limitModel.Schieflast.Value = nmrSchieflast.Value.ToDouble();
            limitModel.IstIEC60364_K1 = chbIstIEC60364_K1.Checked;
            limitModel.IEC60364_K1.Value = nmrIEC60364_K1.Value.ToDouble();
            limitModel.NecTemperatures = cbxNEC.Checked;
            limitModel.AllowInvalidConfiguration = cbxAllowInvalidConfiguration.Checked;

            if (isDefault)
            {
                ProgramManagement.Ini.Verschaltung.Grenzen.AssignFrom(limitModel);
            }
        }

        /// <summary>
        /// Copies the four bounds of ggcDimFaktor and its calculate flag into the given model. It
        /// touches no other field, so a fresh model can be passed just to evaluate the range.
        /// </summary>
        private void WriteVoltageSpan(VerschaltungsGrenzen model)
        {
            model.AbsMinDimFaktor.ValueGui = ggcDimFaktor.AbsMin;
            model.RelMinDimFaktor.ValueGui = ggcDimFaktor.RelMin;
            model.RelMaxDimFaktor.ValueGui = ggcDimFaktor.RelMax;
            model.AbsMaxDimFaktor.ValueGui = ggcDimFaktor.AbsMax;
            model.IstDimFaktorBerechnen = cbDimFaktor.Checked;
        }

        private void WriteVerschaltungSpeisemodule(bool isDefault)
        {
            // lokale Einstellungen
            ProgramManagement.Ini.Verschaltung.Wechselrichter.AnzahlVsProSeite = Convert.ToInt32(cbxProSeite.SelectedItem);
            // These two values always go to the Ini, whatever isDefault is. Only the criteria
            // below switch between a default instance and the project.
            ProgramManagement.Ini.Verschaltung.Wechselrichter.IsToleranz = cbIstAnforderungToleranz.Checked;

            // Projekt-Einstellungen
            VerschaltungsKriterien critModel = isDefault ? new VerschaltungsKriterien() : ProjectController.ProjectModel.AllInverterModel.Verschaltungskriterien;
            critModel.IsFreeMPP = cbIstFreierMPPWgl.Checked;
            critModel.IsMaxBelegen = cbIstMaxBelegeinstellungOn.Checked;
            critModel.AnzahlWRTypen.Value = cbxAnzahlWrTypen.SelectedItem.ToInt();

            if (isDefault)
            {
                ProgramManagement.Ini.Verschaltung.Kriterien.AssignFrom(critModel);
            }
        }

        #endregion Verschaltung

        #region Presentation

        private void WritePresentation(bool isDefault)
        {
            // The report language and the report flags are stored the same way in both modes. Only
            // the document configurations depend on isDefault.
            reportLanguageSelector.SelectedLanguage = (cbxReportLanguage.SelectedItem as ValueListItem).DataValue.ToString();
            ProgramManagement.Ini.Report.OpenFileAfterExport = cbOpenAfterExport.Checked;
            ProgramManagement.Ini.Report.ShowPreviewAutomatically = cbAutoPreview.Checked;
            ProgramManagement.Ini.Report.HoheAufloesung = cbHoheAufloesung.Checked;
            ProgramManagement.Ini.Report.ScreenshotsQuerformat = cbScreenshotsQPreview.Checked;
            ProgramManagement.Ini.Report.HideContentNotMatchingTheProject = cbHideContentNotMatchingTheProject.Checked;

            if (isDefault)
            {
                // Templates are compared only while tab index 5 is shown, the same index ShowHelp
                // maps to the output page. On any other tab, Report.AssignFrom below runs without
                // prompting.
                if (tabMain.SelectedTab.Index == 5)
                {
                    foreach (ReportDocumentConfigModel projectDocConfig in reportDocumentConfigSelector.Data.DocumentConfigCollection)
                    {
                        // Looks up the Ini template with the same Id. A null result means there is
                        // no matching template, so that project configuration is skipped.
                        IReportDocumentConfig iniDocConfig = ProgramManagement.Ini.Report.Templates[projectDocConfig.Data.Id];

                        if (iniDocConfig != null)
                        {
                            if (iniDocConfig.Equals(projectDocConfig) == false)
                            {
                                StringBuilder sb = new StringBuilder();
                                sb.AppendLine(Resources.RS_DieProjekteinstellungWeichtVonDerVorlageAb);
                                sb.AppendLine(Resources.RS_Vorlage + ": " + iniDocConfig.GuiText);
                                sb.AppendLine();
                                sb.AppendLine(Resources.RS_MoechtenSieDieVorlageMitDerProjekteinstellungUeberschreiben);

                                DialogResult result = AlsavexMessageBox.Show(this, sb.ToString(), Resources.RS_AlsStandardSpeichern,
                                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                // Yes falls through and overwrites the template. No continues with
                                // the next configuration and leaves this template as it is. Cancel
                                // returns at once, which also skips Report.AssignFrom and the
                                // controller Init below.
                                switch (result)
                                {
                                    case DialogResult.Yes:
                                        break;
                                    case DialogResult.No:
                                        continue;
                                    case DialogResult.Cancel:
                                        return;
                                }
                            }

                            iniDocConfig.AssignFrom(projectDocConfig);
                        }
                    }
                }

                // The selector's state is stored in the Ini. The report configuration controller
                // is then re-initialised from the same selector so it matches the new defaults.
                ProgramManagement.Ini.Report.AssignFrom(reportDocumentConfigSelector);
                reportConfigurationController.Init(reportDocumentConfigSelector);
            }
            else
            {
                ReportModel reportModel = ProjectController.ProjectModel.ReportModel;

                // In project mode the selector's configurations are deep-copied into the project's
                // report model, together with the selected configuration Id.
                reportDocumentConfigSelector.Data.DocumentConfigCollection.DeepCopyTo(reportModel.Data.DocumentConfigCollection);
                reportModel.Data.SelectedDocumentConfigId = reportDocumentConfigSelector.Data.SelectedDocumentConfigId;
            }
        }

        #endregion Presentation

        #region Re/Export

        private void WriteExport(bool isDefault)
        {
            // The export units are stored as the displayed text of the selected items, and the
            // list separator as entered.
            ProgramManagement.Ini.Export.EnergyUnit = cbxEAndDExportUnit.SelectedItem.ToString();
            ProgramManagement.Ini.Export.TemperatureUnit = cbxExportTemp.SelectedItem.ToString();
            ProgramManagement.Ini.Export.ListSeparator = tbxExportList.Text;
        }
        #endregion Re/Export

        #region User

        private void WriteProgramOptions()
        {
            // The unit system is switched only when one is selected, so a null selection keeps the
            // current system.
            if (cmbUnitsystem.SelectedItem != null)
            {
                UnitSystems.CurrentSystemId = ((QuareTix.PV.Main.Units.UnitSystem)cmbUnitsystem.SelectedItem).ID;
            }

            ProgramManagement.Ini.Update.IsOnceADay = cbAutoProductsUpdate.Checked;
            ProgramManagement.Ini.GuiProperties.ShowPageChangeMessage = cbShowPageChangeMessage.Checked;
            ProgramManagement.Ini.GuiProperties.ShowSimulationAbortedMessage = cbShowAbortedSimulationMessage.Checked;
            ProgramManagement.Ini.GuiProperties.ShowUserIsOnlineWindow = cbShowIsOnlineMessage.Checked;
            ProgramManagement.Ini.GuiProperties.ShowUserIsOfflineWindow = cbShowIsOfflineMessage.Checked;
            ProgramManagement.Ini.Results.SaveHourlySimulationResults = cbHourlySimulationResults.Checked;
            ProgramManagement.Ini.Results.SaveOneMinuteSimulationResults = cbOneMinSimResults.Checked;
            ProgramManagement.Ini.Results.SaveIVCurves = cbIVCurves.Checked;
            ProgramManagement.Ini.Results.CalculateYieldLossDueToShading = cbYieldLossDueToShading.Checked;
            // The inverse of the fill step: the selected index is cast back to IvLoggingEnum.
            ProgramManagement.Ini.Results.WithIvCurves = (IvLoggingEnum)cbWithIVCurves.SelectedIndex;
            ProgramManagement.Ini.Results.IvCurvesMppTrackerNr = (int)nupIVCurvesMPPTrackerNr.Value;
            ProgramManagement.Ini.UserProjectsPath = tbPfad.Text;
            ProgramManagement.Ini.Autosave.AutoSaveEnabled = cbAutoSave.Checked;
            ProgramManagement.Ini.UsageStatistics.IsActive = cbUsageStatistics.Checked;
            ProgramManagement.Ini.ProjectTypeOnProgramStart.LoadFixProjectType = cbFixProjectType.Checked;
            // The system type is read only while the fixed-type box is checked. Otherwise the
            // stored SystemTypeId keeps its old value.
            if (cbFixProjectType.Checked)
            {
                ProgramManagement.Ini.ProjectTypeOnProgramStart.SystemTypeId = ((SystemType)cbxSystemType.SelectedItem).Id;
            }
        }

        #endregion User
        #endregion Private Methods

        #region Control Events

        #region Button / (Main) Menu Events

        private void BtnOkClick(object sender, EventArgs e)
        {
            // _isAtLeastOneOptionGroupChecked returns true when the data is invalid. DialogResult None keeps the
            // dialog open so the user can correct the input.
            if (_isAtLeastOneOptionGroupChecked())
            {
                // Here the data is written to the project (isDefault false) and the usage data is
                // sent only after validation passes. Setting OK closes the modal dialog once the
                // handler returns.
                DialogResult = DialogResult.None;
            }
            else
            {
                DialogResult = DialogResult.OK;
                WriteFormData(false);
                SendAnonymousUserData();
            }
        }

        private void SendAnonymousUserData()
        {
            // Delegates to the ErrorController singleton. The dialog itself collects nothing here.
            ErrorController.Instance.CollectErrorsAndSend();
        }

        private void BtnHilfeClick(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void BtnDefaultClick(object sender, EventArgs e)
        {
            // Passes true to ChangeFormData, the same flag that WriteFormData uses for default
            // mode.
            ChangeFormData(true);
        }

        private void BtnApplyClick(object sender, EventArgs e)
        {
            // Same validation as OK, but Apply writes the values as defaults and leaves the dialog
            // open.
            if (_isAtLeastOneOptionGroupChecked())
            {
                return;
            }

            WriteFormData(true);
        }

        private void cbxCurtailment_CheckedChanged(object sender, EventArgs e)
        {
            // All curtailment inputs follow the checkbox. The AC-side panel stays disabled when
            // the project has no consumption. In that case enabling curtailment forces cbxAC on,
            // so the inverter-side option is the one stored.
            bool curtailmentEnabled = cbxCurtailment.Checked;
            cbxDCtoInstalledDCPower.Enabled = curtailmentEnabled;
            lblDCtoInstalledDCPower.Enabled = curtailmentEnabled;
            nupCurtailmentCapacity.Enabled = curtailmentEnabled;
            cbxAC.Enabled = curtailmentEnabled;
            pnlAcNetzAbregelung.Enabled = curtailmentEnabled && ProjectController.ProjectModel.SystemHasConsumption;
            if (curtailmentEnabled && !ProjectController.ProjectModel.SystemHasConsumption)
            {
                cbxAC.Checked = true;
            }
        }

        #endregion Button / (Main) Menu Events

        #endregion Control Events

        #region Misc

        private void ShowHideTableLayoutPanelRow(Control control, bool show, int plus = 30)
        {
            // control 30 breit; wenn control availabe ist, dann Anzeige mit "plus", ansonsten ausblenden
            int currentRow = pnlMeteoDetails.GetRow(control);
            // A row is hidden by setting its height to 0. With the default plus, a shown row is 30
            // high; the curtailment panel passes 60 because it holds two lines.
            pnlMeteoDetails.RowStyles[currentRow].Height = show ? plus : 0;
        }

        private void UpdateSystemTypeDependentDialog()
        {
            // The chbNMOT row is always hidden. The curtailment rows and controls are shown only
            // for systems with an on-grid part.
            ShowHideTableLayoutPanelRow(chbNMOT, false);
            ShowHideTableLayoutPanelRow(this.cbxCurtailment, QuareTix.PV.Main.ProjectController.ProjectModel.SystemTypeInfo.HasOnGrid);
            ShowHideTableLayoutPanelRow(pnlCurtailment, QuareTix.PV.Main.ProjectController.ProjectModel.SystemTypeInfo.HasOnGrid, 60);
            nupCurtailmentCapacity.Visible = QuareTix.PV.Main.ProjectController.ProjectModel.SystemTypeInfo.HasOnGrid;
            cbxCurtailment.Visible = QuareTix.PV.Main.ProjectController.ProjectModel.SystemTypeInfo.HasOnGrid;
        }

        private void ShowHelp()
        {
            string ID;
            // Maps the selected tab index to a help topic. The indices match the tab order, so
            // reordering tabs requires updating this switch. Indices outside 0–9 fall back to the
            // general options topic.
            switch (tabMain.SelectedTab.Index)
            {
                case 0: //"Benutzer":
                    ID = HelpIDs.Options_User;
                    break;

                case 7: //"Erweitert":
                    ID = HelpIDs.Options_Extended;
                    break;

                case 9: //"Datenbanken";
                    ID = HelpIDs.Options_Databases;
                    break;

                case 8: //"Auslieferungszustand"
                    ID = HelpIDs.Options_ResetToDeliveryStatus;
                    break;

                case 1: //"AC"
                    ID = HelpIDs.SystemTypeACNetz;
                    break;

                case 2: //"Modulfeld":
                    ID = HelpIDs.Options_PvModulesMoreParameter;
                    break;

                case 3: //"Speisemodule":
                    ID = HelpIDs.Inverter_ConfigurationLimits;
                    break;

                case 4: //"Parallelschaltung":
                    ID = HelpIDs.Options_AutomaticConfigurationInverters;
                    break;

                case 5: //"Ausgabe":
                    ID = HelpIDs.Presentation;
                    break;

                case 6: //"PresentationSimulationResults":
                    ID = HelpIDs.PresentationSimulationResults;
                    break;

                default:
                    ID = HelpIDs.Optionen;
                    break;
            }
            var helpController = new HelpController();
            helpController.ShowHelp(ID);
        }

        /// <summary>
        /// A true argument hides the single parameter panel and lists each module area as a child
        /// of the module-area simulation node in the options tree. A false argument removes those
        /// child nodes.
        /// </summary>
        private void tabModuleArea_Visible(bool isEnabled)
        {
            pnlSimulationsparameter1.Visible = !isEnabled;

            BravoMex.PV.Main._oldStructure.Option optionSimulationModuleArea = BravoMex.PV.Main._oldStructure.OptionsGroup.Inst.SimulationModulfeld;
            // The node is located through the root and child indices stored on the option, not by
            // its text.
            TreeNode nodeSimulationModuleArea = tvOptionen.Nodes[optionSimulationModuleArea.RootNodeIdx].Nodes[optionSimulationModuleArea.ChildNodeIdx];

            if (isEnabled)
            {
                foreach (ModuleAreaModel modArea in ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList)
                {
                    // Nodes are keyed by the area Id as a string. Existing keys are skipped, so
                    // calling this method again adds only new areas and creates no duplicates.
                    if (nodeSimulationModuleArea.Nodes.ContainsKey(modArea.Data.Id.ToString()) == false)
                        nodeSimulationModuleArea.Nodes.Add(modArea.Data.Id.ToString(), modArea.Data.Name);
                }
            }
            else
            {
                nodeSimulationModuleArea.Nodes.Clear();
            }
            // The whole tree is expanded again so that new child nodes are visible.
            tvOptionen.ExpandAll();
        }

        #endregion Misc

        private void btnCalcMinMaxDimFaktor_Click(object sender, EventArgs e)
        {
            Cursor.Current = GardazoCursors.WaitCursor;

            // A throwaway model gets only the dimensioning-factor range, so the size bar can be
            // updated without changing the project or the Ini. The wait cursor is set before this
            // work and reset afterwards.
            VerschaltungsGrenzen grenzeModel = new VerschaltungsGrenzen();
            WriteVoltageSpan(grenzeModel);

            this.UpdateSizingFactorBar(grenzeModel);

            Cursor.Current = Cursors.Default;
        }
    }
}
