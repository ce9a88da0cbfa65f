/*
 * Sets up and runs the options dialog: it fills every caption, placeholder and tooltip from the
 * resource strings, opens the form modally, and handles the company-logo inputs, a text-length
 * limit and two linked storage checkboxes. Both ShowDialog overloads end in the owner overload.
 * That overload holds SerializationManager.AutosaveLockObject for the whole time the modal dialog
 * is open, and before showing the form it prepares the screenshot option and the online-database
 * tooltips. The drag-and-drop, the file dialog and the delete button all pass a path to
 * LoadCompanyLogo, and an empty path resets the logo. The two result-storage handlers keep the
 * rule that minutely storage is only checked while hourly storage is checked.
 */
using QuareTix.Common;
using QuareTix.PV.Main;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Units;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.GUI
{
    /// <summary>
    /// Eingabeoberfläche zum Bearbeiten der Parameter.
    /// </summary>
    public partial class FormParameter : Form
    {
        /// <summary>
        /// Setzt die sprachabhängigen Texte und Tooltips der Steuerelemente.
        /// </summary>
        private void LocalizeTexts()
        {
            // Each assignment reads its resource string at the moment this method runs. Controls
            // that are not listed here keep whatever text they were given before the call.
            this.Text = Resources.RS_Optionen;
            this.buttonReset.Text = Resources.RS_AufStandardZuruecksetzen;
            this.buttonSaveAsDefault.Text = Resources.RS_AlsStandardSpeichern;
            this.buttonCancel.Text = Resources.RS_Abbrechen;
            this.buttonLogoFile_Delete.Text = Resources.RS_Loeschen;
            this.buttonLogoFile_Get.Text = Resources.RS_Laden;
            this.buttonOK.Text = Resources.RS_OK;
            this.labelOffline.Text = Resources.RS_Offline;
            this.checkBoxDimensioningFactorFromClimateData.Text = Resources.RS_DimensionierungsfaktorAusKlimadatenUndModulneigungBerechnen;
            this.checkBoxAllowFreeMppTrackers.Text = Resources.RS_FreieMPPTrackerErlauben;
            this.checkBoxAutomaticUpdateCheck.Text = Resources.RS_AutomatischeUpdatepruefung1xTaeglichBeiProgrammstart;
            this.checkBoxUsaNecTemperatures.Text = Resources.RS_AnlagenstandorteInUSA_TemperaturenBerechnenAnhandNationalElectricalCode;
            this.checkBoxHighResolutionPdfImages.Text = Resources.RS_HoheAufloesungDerBilderImPDFDokument;
            this.checkBoxShowConfigurationsInTolerance.Text = Resources.RS_VerschaltungenImToleranzbereichAnzeigen_gelbMarkiert;
            this.labelFeedInLimitation.Text = Resources.RS_EinspeiseAbregelung;
            this.checkBoxCalculateShadingLoss3D.Text = Resources.RS_Bei3DPlanung_ErtragsminderungDurchAbschattungBerechnen_Erfordert2Simulationen;
            this.checkBoxModuleAreasIndividually.Text = Resources.RS_ModulflaechenEinzelnEingeben;
            this.checkBoxSimulateWithSyntheticMinutes.Text = Resources.RS_SimuliereMitSynthMinuten;
            this.labelUnbalancedLoad.Text = Resources.RS_Schieflast;
            this.checkBoxScreenshotsLandscape.Text = Resources.RS_ScreenshotsImQuerformat;
            this.groupBoxContents.Text = Resources.RS_Inhalte;
            this.groupBoxMoreOptions.Text = Resources.RS_WeitereOptionen;
            // Adding an empty string turns a null resource value into an empty text instead of
            // null. The same applies to the document template and legend labels.
            this.labelReportLanguage.Text = Resources.RS_SpracheImDokument + "";
            this.labelDocumentTemplate.Text = Resources.RS_Dokumentvorlage + "";
            this.checkBoxOpenFileAfterExport.Text = Resources.RS_DateiNachExportOeffnen;
            this.checkBoxShowPreviewAutomatically.Text = Resources.RS_VorschauAutomatischAnzeigen;
            this.labelMaxSystemVoltage.Text = Resources.RS_MaximaleSystemspannung_zusaetzlichZuDenKennwertenDerHersteller;
            this.checkBoxAlwaysCreateBackup.Text = Resources.RS_ImmerSicherungskopieErstellen;
            this.checkBoxShowHintWindows.Text = Resources.RS_HinweisfensterAnzeigen;
            this.labelErrorMessages.Text = Resources.RS_Fehlermeldungen;
            this.checkBoxSendUsageData.Text = Resources.RS_HelfenSieUnsUnsereSoftwareZuVerbessernIndemSieUnsAnonymeNutzungsdatenUebermitteln;
            this.checkBoxPrStorage_Hourly.Text = Resources.RS_StuendlicheSimulationsergebnisseInProjektdateiSpeichern;
            this.checkBoxPrStorage_Minutely.Text = Resources.RS_MinuetlicheSimulationsergebnisseInProjektdateiSpeichern;
            this.labelSimulationWarnings.Text = Resources.RS_WarnungenZurSimulation;
            this.labelOnlineDatabasesAvailableAgain.Text = Resources.RS_DiePVSOLOnlineDatenbankenSindWiederErreichbar;
            this.labelOnlineDatabasesUnavailable.Text = Resources.RS_DiePVSOLOnlineDatenbankenSindNichtErreichbar;
            this.labelContactPerson.Text = Resources.RS_Ansprechpartner;
            this.labelMaxInputCurrentExceedance.Text = Resources.RS_UeberschreitenDesMaximalenEingangstromsInProzent;
            this.labelUserDirectory.Text = Resources.RS_Nutzerverzeichnis;
            this.labelLegend.Text = Resources.RS_Legende + "";
            this.labelMaxMppVoltageExceedance.Text = Resources.RS_UeberschreitenDerMaximalenMPPSpannungInProzent;
            this.labelMinMppVoltageShortfall.Text = Resources.RS_UnterschreitenDerMinimalenMPPSpannungInProzent;
            this.labelMinMppVoltageCheck.Text = Resources.RS_ÜberpruefungDerMinimalenMPPSpannung;
            this.labelMaxMppVoltageCheck.Text = Resources.RS_ÜberpruefungDerMaximalenMPPSpannung;
            this.labelMaxOpenCircuitVoltageCheck.Text = Resources.RS_ÜberpruefungDerMaximalenLeerlaufspannung;
            this.labelConfigurationsPerPage.Text = Resources.RS_AnzahlVerschaltungenProSeite;
            this.labelNumberOfInverterModels.Text = Resources.RS_AnzahlUnterschiedlicherWechselrichtermodelle;
            this.labelCompany.Text = Resources.RS_Unternehmen;
            this.labelCurrency.Text = Resources.RS_Waehrung;
            this.labelDiffuseRadiationModel.Text = Resources.RS_ModellFuerDiffusstrahlung;
            this.checkBoxRecordDiffuseDirectRadiation.Text = Resources.RS_DiffusUndDirektstrahlungswerteAufzeichnen;
            this.checkBoxRecordMppTrackerCurves.Text = Resources.RS_KennlinienAufzeichenFuerModuleVonMPPTracker;
            this.labelTiltedRadiationModel.Text = Resources.RS_ModellFuerStrahlungAufDieGeneigteEbene;
            this.labelAddress.Text = Resources.RS_Adresse;
            this.labelCountry.Text = Resources.RS_Land;
            this.labelPhone.Text = Resources.RS_Telefon;
            this.labelFax.Text = Resources.RS_Telefax;
            this.labelMail.Text = Resources.RS_Mail;
            this.labelDimensioningFactor.Text = Resources.RS_DimensionierungsfaktorInProzent;
            this.labelUnitSystem.Text = Resources.RS_Einheitensystem;
            // Both re-simulation warnings get the same text. Whether they are visible is
            // controlled separately by ToggleForceNewSimulation.
            this.WarningNewSimulation_loss.Text = Resources.RS_AenderungenAnDiesenParameternErfordernEineErneuteSimulation;
            this.WarningNewSimulation_screenzoom.Text = Resources.RS_AenderungenAnDiesenParameternErfordernEineErneuteSimulation;
            this.labelPercentOfPvPower.Text = Resources.RS_ProzentDerPVLeistung;
            this.labelNumberOfPhases.Text = Resources.RS_AnzahlPhasen;
            this.labelSpecificCo2Savings.Text = Resources.RS_SpezifischeCO2EinsparungDurchPVStrom;
            this.labelEnergyUnit.Text = Resources.RS_EinheitFuerEnergien;
            this.labelTemperatureUnit.Text = Resources.RS_EinheitFuerTemperaturen;
            this.labelCompanyLogo.Text = Resources.RS_Firmenlogo;
            this.labelListSeparator.Text = Resources.RS_Listentrennzeichen;
            this.labelResetAllOptions.Text = Resources.RS_ZuruecksetzenAllerProgrammoptionen;
            this.labelGridVoltage.Text = Resources.RS_NetzspannungZwischenPhaseUndNullleiter;
            this.labelCableLosses.Text = Resources.RS_Leitungsverluste;
            this.labelDisplacementFactor.Text = Resources.RS_Verschiebungsfaktor_cos_φ;
            // The tooltip is attached to the dimensioning-factor text box itself, not to its
            // label.
            this.toolTip.SetToolTip(this.textDimensioningFactor, Resources.RS_PVGeneratorleistungACNennleistungDesWechselrichtersinProzent);
            this.toolTip.SetToolTip(this.buttonExpandAll, Resources.RS_AlleAufklappen);
            this.toolTip.SetToolTip(this.buttonCollapseAll, Resources.RS_AlleZuklappen);
            this.toolTip.SetToolTip(this.treeViewContents, Resources.RS_BeiGedrueckerStrgTasteWerdenAuchDieJeweiligenUnterknotenAktiviertDeaktiviert);
            // The number of available report languages is put into the format placeholders of the
            // resource template. The resulting single string is used for both the combo box and
            // its label, so hovering over either one shows the same hint.
            string languagesTooltip = string.Format(Resources.RS_WaehlenSieAus_Sprachen, ProgramManagement.Language.ReportLanguages.Count);
            this.toolTip.SetToolTip(this.comboBoxReportLanguage, languagesTooltip);
            this.toolTip.SetToolTip(this.labelReportLanguage, languagesTooltip);
            this.labelOperatingPointParameters.Text = Resources.RS_ParameterZurBerechnungDesArbeitspunktesVomPVModulZurSpannungsueberpruefung;
            this.labelDisplay.Text = Resources.RS_Anzeige;
            this.labelModuleAreaParameters.Text = Resources.RS_ParameterZuDenModulflaechen;
            this.labelExtendedSimulationResults.Text = Resources.RS_ErweiterteSimulationsergebnisse;
            this.labelExcelExport.Text = Resources.RS_ExportNachExcel;
            this.labelClimateDataParameters.Text = Resources.RS_ParameterZuDenKlimadaten;
            this.labelCalculationCriteria.Text = Resources.RS_KriterienZurBerechnung;
            this.labelTolerances.Text = Resources.RS_Toleranzen;
            this.radioButtonMppTrackersEvenLoad.Text = Resources.RS_MPPTrackerMoeglichstGleichAuslasten;
            this.radioButtonMppTrackersMaxOccupancy.Text = Resources.RS_MPPTrackerMoeglichstMaximalBelegen;
            this.radioButtonAtFeedInPoint.Text = Resources.RS_AmEinspeisepunkt;
            this.radioButtonAtInverter.Text = Resources.RS_AmWechselrichter;
            this.labelDesignRange.Text = Resources.RS_Auslegungsbereich;
            this.labelToleranceRange.Text = Resources.RS_Toleranzbereich;
            this.labelBlockedRange.Text = Resources.RS_Sperrbereich;
            this.textStreet.NullText = Resources.RS_GebenSieDieStraßeEin;
            this.textPostcodeCity.NullText = Resources.RS_GebenSiePostleitzahlUndStadtEin;
            this.textContactName.NullText = Resources.RS_GebenSieIhrenNamenEin;
            this.textCountry.NullText = Resources.RS_GebenSieDasLandEin;
            this.textMail.NullText = Resources.RS_GebenSieIhreEmailAdresseEin;
            this.textFax.NullText = Resources.RS_GebenSieIhreFaxnummerEin;
            this.textPhone.NullText = Resources.RS_GebenSieIhreTelefonnummerEin;
            this.textCompany.NullText = Resources.RS_GebenSieDenNamenIhresUnternehmensEin;
            this.formattedTextCurrencyHint.Value = Resources.RS_DieEinstellungenZurWaehrungBefindenSichInDerSystemsteuerung;
            this.linkPrivacyPolicy.Text = Resources.RS_Datenschutzerklaerung;
            // The grid must already have at least two columns here: index 0 is captioned as the
            // user id column and index 1 as the name column.
            this.dataGridViewUserIds.Columns[0].HeaderText = Resources.RS_BenutzerId;
            this.dataGridViewUserIds.Columns[1].HeaderText = Resources.RS_Name;
            this.radioButtonEnterKnownUserId.Text = Resources.RS_EineBekannteBenutzerIDEingeben;
            this.radioButtonRequestNewUserId.Text = Resources.RS_EineNeueBenutzerIDAnfordern;
            this.groupBoxSharingUserIds.Text = Resources.RS_TeilenVonBenutzerIDs;
            this.labelShareUserIdInfo.Text = Resources.RS_SieKoennenIhreBenutzerIdMitAnderenPersonenTeilenUmGemeinsamenZugriffAufIhreSelbstErstelltenDatensaetzeZuErhalten;
            this.labelShareUserIdWarning.Text = Resources.RS_Achtung_DasBedeutetAuch_DassAndereNutzerDieseDatensaetzeLoeschenKoennen;
            this.labelFirstUserIdDefault.Text = Resources.RS_DieErsteBenutzerIdWirdStandardmaeßigBeimErstellenNeuerDatensaetzeVerwendet;
            this.toolTip.SetToolTip(this.buttonAddUserId, Resources.RS_BenutzerIDHinzufügen);
            this.toolTip.SetToolTip(this.buttonDeleteUserId, Resources.RS_MarkierteBenutzerIDLoeschen);
            this.toolTip.SetToolTip(this.buttonRenameUserId, Resources.RS_NamenAendern);
            this.toolTip.SetToolTip(this.buttonImportUserId, Resources.RS_BenutzerIDAusDateiImportieren);
            this.toolTip.SetToolTip(this.buttonExportUserId, Resources.RS_MarkierteBenutzerIDExportieren);
            this.labelUserIdManagement.Text = Resources.RS_BenutzerIdVerwaltung;
            this.labelMoreDatabaseOptions.Text = Resources.RS_WeitereOptionen;
            this.labelDatabasesUnavailable.Text = Resources.RS_DiePVSOLOnlineDatenbankenSindNichtErreichbar;
            this.buttonClearCache.Text = Resources.RS_CacheLeeren;
            this.buttonImportOldDatabases.Text = Resources.RS_AlteDatenbankenImportieren;
            // AppendLine puts each of the two cache sentences on its own line in the tooltip. The
            // text therefore ends with a trailing line break.
            StringBuilder cacheTooltip = new StringBuilder();
            cacheTooltip.AppendLine(Resources.RS_DatensaetzeDieAusDenOnlineDatenbankenBezogenWurden_werdenImCachezwischengespeichert);
            cacheTooltip.AppendLine(Resources.RS_DasKannDazuFuehren_dassInDenProdukt_undTariflistenEinGgfsGeaenderterDatenbestandDerOnlineDatenbankenNichtKorrektAngezeigtWird);
            this.toolTip.SetToolTip(this.buttonClearCache, cacheTooltip.ToString());
            this.toolTip.SetToolTip(this.buttonImportOldDatabases, Resources.RS_ImportAusAlterSdfWillkommensText);
            this.labelNote.Text = Resources.RS_Hinweis;
            this.labelUrlAccessRequired.Text = Resources.RS_PVSOLBenoetigtZugriffAufDieUrl;
            // This label shows the API address taken from AppInfo rather than a resource, so it is
            // not translated.
            this.labelDbApiUrl.Text = ProgramManagement.AppInfo.DbApiUrl;
            this.checkBoxFixedProjectType.Text = Resources.RS_ProgrammMitFestemProjektTypStarten;
            this.checkBoxSaveCurvesInProject.Text = Resources.RS_KennlinienInProjektdateiSpeichern;
            this.checkBoxHideUnsuitableContents.Text = Resources.RS_NichtZumProjektPassendeInhalteAusblenden;
            this.labelDatabaseAccess.Text = Resources.RS_Datenbankenzugriff;
            this.radioButtonDatabaseAccessAutomatic.Text = Resources.RS_Automatisch_Standard;
            this.radioButtonDatabaseAccessOffline.Text = Resources.RS_OfflineDatenbankenVerwenden_dauerhaft;
        }

        /// <summary>
        /// Zeigt die Optionen an.
        /// </summary>
        /// <returns>Auswahl des Nutzers.</returns>
        public new DialogResult ShowDialog()
        {
            // Passing null means the dialog has no owner window. Because these methods hide
            // Form.ShowDialog rather than override it, only calls made through a
            // FormParameter-typed reference reach this code and the lock below.
            return this.ShowDialog(null);
        }

        /// <summary>
        /// Zeigt die Optionen an.
        /// </summary>
        /// <param name="owner">Das Fenster, das als Eltern gilt, wenn dieser Dialog angezeigt wird (z. B. Hauptfenster).</param>
        /// <returns>Auswahl des Nutzers.</returns>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            // Once the form is displayed, keyboard focus goes to the navigation tree instead of
            // whichever control would get it by default.
            this.Shown += (c, e) => this.treeViewNavigation.Focus();
            // The return statement sits inside the lock, so the lock is held until base.ShowDialog
            // returns, which is when the user closes the dialog. Any other code waiting on the
            // same lock object blocks for that entire time.
            lock (SerializationManager.AutosaveLockObject)                                                  // Keine Autospeicherungen im kritischen Bereich
            {
                // The screenshot-landscape option is prepared with false before the form becomes
                // visible.
                this.ToggleDisableSetScreenshotsToLandscape(false);
                // The online-database status is read once, when the dialog opens, and decides
                // which set of tooltip texts is used. A change in status while the dialog is open
                // is not picked up by this call.
                this.SetOnlineDbRelatedTooltips(global::BravoMex.PV.Main.Controller.Database.Status.IsOnlineDatabaseAvailable);                 // Online.DB-spezifische Tooltip-Texte
                // Runs the form modally and returns the result chosen by the user after the form
                // closes.
                return base.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Wählt den Navigationsknoten und die Registerkarte des angegebenen Modulfelds aus, sofern Modulflächen einzeln eingegeben werden.
        /// </summary>
        public int FeldId { set { if (QuareTix.PV.Main.ProjectController.ProjectModel.PvGeneratorModel.Data.HasPvModuleLossesPerModuleArea) { global::BravoMex.PV.Main._oldStructure.Option parentOption = global::BravoMex.PV.Main._oldStructure.OptionsGroup.Inst.SimulationModulfeld; this.SetProgrammaticNodeChange(true); this.treeViewNavigation.SelectedNode = this.treeViewNavigation.Nodes[parentOption.RootNodeIdx].Nodes[parentOption.ChildNodeIdx].Nodes[value]; this.tabControl_ModuleFields_single.Tabs[value].Selected = true; this.panelModuleFieldParameter.Visible = false; this.tabControl_ModuleFields_single.Visible = true; } } }

        /// <summary>
        /// Toggles whether the warning about re-simulation appears.
        /// </summary>
        /// <param name="isToBeDisplayed">Appear or disappear.</param>
        private void ToggleForceNewSimulation(bool isToBeDisplayed)
        {
            // Both warning labels on the form itself follow the flag together.
            this.WarningNewSimulation_loss.Visible = isToBeDisplayed;
            this.WarningNewSimulation_screenzoom.Visible = isToBeDisplayed;
            // Only direct children of panelOptions are examined. A parameter control nested deeper
            // inside another container would not be found.
            foreach (Control c in this.panelOptions.Controls)
            {
                if (c is ucSimulationsparameter)
                {
                    (c as ucSimulationsparameter).labelWarnungNeusimulationVerluste.Visible = isToBeDisplayed;
                    // The row that holds the warning label is looked up in tableLayoutPanel5, and
                    // its row style height is switched between 30 and 0. With 0 the row collapses,
                    // so a hidden warning leaves no empty gap.
                    int row = (c as ucSimulationsparameter).tableLayoutPanel5.GetRow((c as ucSimulationsparameter).labelWarnungNeusimulationVerluste);
                    (c as ucSimulationsparameter).tableLayoutPanel5.RowStyles[row].Height = (isToBeDisplayed ? 30 : 0);
                }
            }
            // The same show-or-hide and row-height change is applied to each per-module-field tab,
            // so all parameter views stay consistent.
            foreach (UltraTab tabi in this.tabControl_ModuleFields_single.Tabs)
            {
                // Only the first control on each tab page is checked. A tab page with no controls
                // would make Controls[0] throw.
                if (tabi.TabPage.Controls[0] is ucSimulationsparameter)
                {
                    (tabi.TabPage.Controls[0] as ucSimulationsparameter).labelWarnungNeusimulationVerluste.Visible = isToBeDisplayed;
                    int row = (tabi.TabPage.Controls[0] as ucSimulationsparameter).tableLayoutPanel5.GetRow((tabi.TabPage.Controls[0] as ucSimulationsparameter).labelWarnungNeusimulationVerluste);
                    (tabi.TabPage.Controls[0] as ucSimulationsparameter).tableLayoutPanel5.RowStyles[row].Height = (isToBeDisplayed ? 30 : 0);
                }
            }
        }

        /// <summary>
        /// Merkt sich das aktuell eingestellte Einheitensystem.
        /// </summary>
        private void InitializeUnitSystemComobobox()
        {
            // Only the current unit system id is stored here. _initUnitItem is the baseline later
            // compared against the selection, and it captures whatever system is active when this
            // runs.
            _initUnitItem = UnitSystems.CurrentSystemId;                                // Merke den Startwert der ComboBox für den Fall einer Änderung
        }

        /// <summary>
        /// Kürzt den eingegebenen Text auf höchstens 50 Zeichen.
        /// </summary>
        /// <param name="sender">Sender des Ereignisses.</param>
        /// <param name="e">Ereignisargument.</param>
        private void ultraTextEditor_EditingControl_IfClicked(object sender, CancelEventArgs e)
        {
            // Events from any other kind of sender are ignored.
            if (!(sender is UltraTextEditor))
                return;

            var item = sender as UltraTextEditor;
            // The limit is 50 characters. For example, a 63-character entry keeps its first 50
            // characters and loses the last 13, while text of 50 characters or fewer is left
            // untouched. e.Cancel is never set, so the event always proceeds.
            if (item.Text.Length > 50)
                item.Text = item.Text.Substring(0, 50);
        }

        /// <summary>
        /// Lädt das per Drag & Drop abgelegte Firmenlogo.
        /// </summary>
        /// <param name="sender">Sender des Ereignisses.</param>
        /// <param name="e">Ereignisargument.</param>
        private void textLogoFile_DragDrop(object sender, DragEventArgs e)
        {
            // In Windows Forms, DragDrop is raised only when the effect set during dragging is not
            // None. Because DragEnter below sets Copy only when an image file is present, this
            // handler normally sees at least one matching file.
            foreach (string file in (string[])e.Data.GetData(DataFormats.FileDrop))
            {
                // GetExtension returns the extension with its leading dot, for example ".PNG" for
                // "logo.PNG". The ?? "" keeps a null result from reaching the case-insensitive
                // comparison.
                string ext = Path.GetExtension(file) ?? "";
                if (FileDialogFilter.AllImageFiles.Contains_CaseInsensitive(ext))
                {
                    // The first dropped file with an image extension is loaded, and any further
                    // files in the same drop are ignored. If no file matches, nothing changes.
                    this.LoadCompanyLogo(file);
                    return;
                }
            }
        }

        /// <summary>
        /// Zeigt das Symbol "Kopieren" an, wenn eine Bilddatei über das Feld gezogen wird.
        /// </summary>
        /// <param name="sender">Sender des Ereignisses.</param>
        /// <param name="e">Ereignisargument.</param>
        private void textLogoFile_DragEnter(object sender, DragEventArgs e)
        {
            // Effect is left unchanged unless a dropped file has an image extension. In that case
            // the cursor shows no drop target, and a drop is not accepted.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                foreach (string file in (string[])e.Data.GetData(DataFormats.FileDrop))
                {
                    string ext = Path.GetExtension(file) ?? "";
                    if (FileDialogFilter.AllImageFiles.Contains_CaseInsensitive(ext))
                    {
                        e.Effect = DragDropEffects.Copy;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Lädt ein über den Dateidialog gewähltes Firmenlogo.
        /// </summary>
        /// <param name="sender">Sender des Ereignisses.</param>
        /// <param name="e">Ereignisargument.</param>
        private void buttonLogoFile_Get_Click(object sender, EventArgs e)
        {
            // The filter offers all image types combined as well as each type on its own.
            OpenFileDialog dialog = FileDialogFactory.GetOpenFileDialog(FileDialogFilter.AllImageFilesPlusEachFileTypeSeparately);
            // Only confirming the dialog with OK loads a logo. Cancelling keeps the current logo
            // as it is.
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.LoadCompanyLogo(dialog.FileName);
            }
        }

        /// <summary>
        /// Stellt das Firmenlogo zurück.
        /// </summary>
        /// <param name="sender">Sender des Ereignisses.</param>
        /// <param name="e">Ereignisargument.</param>
        private void buttonLogoFile_Delete_Click(object sender, EventArgs e)
        {
            // No separate clear routine is used. The reset goes through LoadCompanyLogo with an
            // empty path, so what that method does with an empty path defines what "delete" means.
            this.LoadCompanyLogo(string.Empty);
        }

        /// <summary>
        /// Wird das Speichern der stündlichen Ergebnisse abgewählt,
        /// wird auch das Speichern der minütlichen Ergebnisse abgewählt.
        /// </summary>
        /// <param name="sender">Sender des Ereignisses.</param>
        /// <param name="e">Ereignisargument.</param>
        private void checkBoxPrStorage_Hourly_CheckedChanged(object sender, EventArgs e)
        {
            // This keeps the rule that minutely storage needs hourly storage. Setting Minutely to
            // false raises its own CheckedChanged, but that handler does nothing when Minutely is
            // unchecked, so the two handlers do not call each other in a loop.
            if (checkBoxPrStorage_Minutely.Checked && !checkBoxPrStorage_Hourly.Checked)
                checkBoxPrStorage_Minutely.Checked = false;
        }

        /// <summary>
        /// Wird das Speichern der minütlichen Ergebnisse gewählt,
        /// wird auch das Speichern der stündlichen Ergebnisse gewählt.
        /// </summary>
        /// <param name="sender">Sender des Ereignisses.</param>
        /// <param name="e">Ereignisargument.</param>
        private void checkBoxPrStorage_Minutely_CheckedChanged(object sender, EventArgs e)
        {
            // For example, if both boxes are off and the user ticks minutely, hourly is switched
            // on. The hourly handler then finds hourly checked and does nothing. Unticking
            // minutely leaves hourly as it was.
            if (checkBoxPrStorage_Minutely.Checked)
                checkBoxPrStorage_Hourly.Checked = true;
        }
    }
}
