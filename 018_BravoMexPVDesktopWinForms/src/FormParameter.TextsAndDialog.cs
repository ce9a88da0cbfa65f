/*
 * Fills the options dialog's captions, tooltips and group headings from the resource strings. It
 * also wraps the modal display so that the report settings and the online/offline database view
 * are refreshed under the autosave lock before the form appears. A write-only property jumps the
 * navigation tree and the tab control straight to one module area's page, but only when the
 * project keeps losses per module area. Further helpers switch the re-simulation warnings in every
 * simulation-parameter control, take a dropped image file as the company logo, and reset the
 * chosen unit system to the active one.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Units;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main._oldStructure;
using static BravoMex.PV.Main.Controller.Database;
using BravoMex.PV.Main.ProgramManagement;
using Path = System.IO.Path;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class FormParameter : Form
    {
        /// <summary>
        /// Writes only text properties and tooltips, never values or states, so it changes no
        /// settings. Several captions get a literal addition that is not in the resource, such as a
        /// trailing ":" or surrounding angle brackets.
        /// </summary>
        private void LocalizeControls()
        {
            Text = Resources.RS_Optionen;
            buttonAufStandardZuruecksetzen.Text = Resources.RS_AufStandardZuruecksetzen;
            buttonAlsStandardSpeichern.Text = Resources.RS_AlsStandardSpeichern;
            buttonAbbrechen.Text = Resources.RS_Abbrechen;
            buttonLoeschen.Text = Resources.RS_Loeschen;
            buttonLaden.Text = Resources.RS_Laden;
            buttonOK.Text = Resources.RS_OK;
            buttonZuruecksetzen.Text = Resources.RS_Zurücksetzen;
            labelOffline.Text = Resources.RS_Offline;
            checkBoxDimensionierungsfaktorBerechnen.Text = Resources.RS_DimensionierungsfaktorAusKlimadatenUndModulneigungBerechnen;
            checkBoxFreieMppTrackerErlauben.Text = Resources.RS_FreieMPPTrackerErlauben;
            checkBoxAutomatischeUpdatepruefung.Text = Resources.RS_AutomatischeUpdatepruefung1xTaeglichBeiProgrammstart;
            checkBoxNecTemperaturen.Text = Resources.RS_AnlagenstandorteInUSA_TemperaturenBerechnenAnhandNationalElectricalCode;
            checkBoxHoheBildaufloesung.Text = Resources.RS_HoheAufloesungDerBilderImPDFDokument;
            checkBoxToleranzbereichAnzeigen.Text = Resources.RS_VerschaltungenImToleranzbereichAnzeigen_gelbMarkiert;
            groupBoxEinspeiseAbregelung.Text = Resources.RS_EinspeiseAbregelung;
            checkBoxAbschattungBerechnen.Text = Resources.RS_Bei3DPlanung_ErtragsminderungDurchAbschattungBerechnen_Erfordert2Simulationen;
            checkBoxModulflaechenEinzeln.Text = Resources.RS_ModulflaechenEinzelnEingeben;
            labelZeitschritt.Text = Resources.RS_ZeitschrittDerSimulation;
            radioButtonZeitschrittStunde.Text = Resources.RS_1hSchnellereSimulation;
            radioButtonZeitschrittMinute.Text = Resources.RS_1minGenauereSimulation;
            labelDokumentvorlage.Text = Resources.RS_Dokumentvorlage;
            labelSchieflast.Text = Resources.RS_Schieflast;
            checkBoxGrenzueberschreitungErlauben.Text = Resources.RS_VerschaltungTrotzGrenzueberschreitungErlauben;
            checkBoxKurzschlussstrompruefung.Text = Resources.RS_KurzschlussstrompruefungIEC60364;
            checkBoxScreenshotsQuerformat.Text = Resources.RS_ScreenshotsImQuerformat;
            labelLayout.Text = Resources.RS_Layout + ":";
            labelInhalt.Text = Resources.RS_Inhalt + ":";
            menuItemVorlageUmbenennen.Text = Resources.RS_VorlageUmbenennen;
            menuItemVorlageLoeschen.Text = Resources.RS_VorlageLoeschen;
            menuItemVorlageUeberschreiben.Text = Resources.RS_VorlageMitProjekteinstellungUeberschreiben;
            labelAktuelleProjekteinstellungen.Text = "<" + Resources.RS_AktuelleProjekteinstellungen + ">";
            menuItemAlsNeueVorlageSpeichern.Text = Resources.RS_ProjekteinstellungAlsNeueVorlageSpeichern;
            menuItemVorlageImportieren.Text = Resources.RS_VorlageAusDateiImportieren;
            menuItemAusgewaehlteVorlageExportieren.Text = Resources.RS_AusgewaehlteVorlageExportieren;
            menuItemVorlageExportieren.Text = Resources.RS_VorlageExportieren;
            menuItemProjekteinstellungExportieren.Text = Resources.RS_ProjekteinstellungAlsVorlageExportieren;
            buttonWeitereOptionen.Text = Resources.RS_WeitereOptionen;
            labelSpracheImDokument.Text = Resources.RS_SpracheImDokument + ":";
            groupBoxLegende.Text = Resources.RS_Legende;
            // Concatenates two separate resource strings with ": " between them, so the hint
            // prefix and its message are translated independently.
            labelHinweisAusgeblendeterInhalt.Text = Resources.RS_Hinweis + ": " + Resources.RS_AusgeblendeterInhaltWeichtVonDerVorlageAb;
            labelHinweisAbweichung.Text = Resources.RS_Hinweis;
            labelHinweisNurImProjekt.Text = Resources.RS_Hinweis;
            labelProjekteinstellungWeichtAb.Text = Resources.RS_DieProjekteinstellungWeichtVonDerVorlageAb;
            labelVorlageNurImProjekt.Text = Resources.RS_DieImProjektVerwendeteVorlageIstNichtInIhrenVorlagenEnthalten_SieExistiertNurImProjekt;            
            checkBoxDateiNachExportOeffnen.Text = Resources.RS_DateiNachExportOeffnen;
            checkBoxVorschauAutomatisch.Text = Resources.RS_VorschauAutomatischAnzeigen;
            labelMaximaleSystemspannung.Text = Resources.RS_MaximaleSystemspannung_zusaetzlichZuDenKennwertenDerHersteller;
            checkBoxSicherungskopie.Text = Resources.RS_ImmerSicherungskopieErstellen;
            checkBoxHinweisfensterAnzeigen.Text = Resources.RS_HinweisfensterAnzeigen;
            checkBoxFehlermeldungen.Text = Resources.RS_Fehlermeldungen;
            checkBoxNutzungsdaten.Text = Resources.RS_HelfenSieUnsUnsereSoftwareZuVerbessernIndemSieUnsAnonymeNutzungsdatenUebermitteln;
            checkBoxStuendlicheErgebnisseSpeichern.Text = Resources.RS_StuendlicheSimulationsergebnisseInProjektdateiSpeichern;
            checkBoxMinuetlicheErgebnisseSpeichern.Text = Resources.RS_MinuetlicheSimulationsergebnisseInProjektdateiSpeichern;
            checkBoxWarnungenZurSimulation.Text = Resources.RS_WarnungenZurSimulation;
            labelDatenbankenWiederErreichbar.Text = Resources.RS_DiePVSOLOnlineDatenbankenSindWiederErreichbar;
            labelDatenbankenNichtErreichbar.Text = Resources.RS_DiePVSOLOnlineDatenbankenSindNichtErreichbar;
            labelAnsprechpartner.Text = Resources.RS_Ansprechpartner;
            labelMaxEingangsstrom.Text = Resources.RS_UeberschreitenDesMaximalenEingangstromsInProzent;
            labelNutzerverzeichnis.Text = Resources.RS_Nutzerverzeichnis;
            labelLegende.Text = Resources.RS_Legende + ":";
            labelMaxMppSpannung.Text = Resources.RS_UeberschreitenDerMaximalenMPPSpannungInProzent;
            labelMinMppSpannung.Text = Resources.RS_UnterschreitenDerMinimalenMPPSpannungInProzent;
            checkBoxMinMppSpannungPruefen.Text = Resources.RS_ÜberpruefungDerMinimalenMPPSpannung;
            checkBoxMaxMppSpannungPruefen.Text = Resources.RS_ÜberpruefungDerMaximalenMPPSpannung;
            checkBoxMaxLeerlaufspannungPruefen.Text = Resources.RS_ÜberpruefungDerMaximalenLeerlaufspannung;
            labelVerschaltungenProSeite.Text = Resources.RS_AnzahlVerschaltungenProSeite;
            labelAnzahlWechselrichtermodelle.Text = Resources.RS_AnzahlUnterschiedlicherWechselrichtermodelle;
            labelUnternehmen.Text = Resources.RS_Unternehmen;
            labelWaehrung.Text = Resources.RS_Waehrung;
            labelDiffusstrahlungModell.Text = Resources.RS_ModellFuerDiffusstrahlung;
            checkBoxStrahlungswerteAufzeichnen.Text = Resources.RS_DiffusUndDirektstrahlungswerteAufzeichnen;
            checkBoxKennlinienAufzeichnen.Text = Resources.RS_KennlinienAufzeichenFuerModuleVonMPPTracker;
            labelStrahlungsmodellGeneigteEbene.Text = Resources.RS_ModellFuerStrahlungAufDieGeneigteEbene;
            labelAdresse1.Text = Resources.RS_Adresse;
            labelAdresse2.Text = Resources.RS_Adresse;
            labelLand.Text = Resources.RS_Land;
            labelTelefon.Text = Resources.RS_Telefon;
            labelTelefax.Text = Resources.RS_Telefax;
            labelMail.Text = Resources.RS_Mail;
            labelDimensionierungsfaktor.Text = Resources.RS_DimensionierungsfaktorInProzent;
            // Measures the translated text with the application font. If it is wider than the
            // label, Replace with a count of 1 turns only the first match of the pattern into a
            // line break, and the label's height is doubled to give room for two lines. For
            // example, text measuring 260 px in a 200 px wide label 20 px high becomes two lines
            // in a 40 px high label. Text that fits is left on one line and the height is
            // unchanged.
            if (TextRenderer.MeasureText(labelDimensionierungsfaktor.Text, GuiConfig.Instance.AlsavexFont).Width > labelDimensionierungsfaktor.Width)
            {
                labelDimensionierungsfaktor.Text = new Regex("wRdyC").Replace(labelDimensionierungsfaktor.Text, Environment.NewLine, 1);
                labelDimensionierungsfaktor.Height *= 2;
            }
            labelEinheitensystem.Text = Resources.RS_Einheitensystem;
            labelWarnungNeustart.Text = Resources.RS_AenderungenAnDiesenParameternErfordernEineErneuteSimulation;
            labelWarnungNeustartLanguage.Text = Resources.RS_AenderungenAnDiesenParameternErfordernEineErneuteSimulation;
            labelProzentDerPvLeistung.Text = Resources.RS_ProzentDerPVLeistung;
            radioButtonRelativ.Text = Resources.RS_Relativ_inProzent;
            radioButtonAbsolut.Text = Resources.RS_Absolut_inKW;
            labelAnzahlPhasen.Text = Resources.RS_AnzahlPhasen;
            labelCo2Einsparung.Text = Resources.RS_SpezifischeCO2EinsparungDurchPVStrom;
            labelEinheitEnergien.Text = Resources.RS_EinheitFuerEnergien;
            labelEinheitTemperaturen.Text = Resources.RS_EinheitFuerTemperaturen;
            labelFirmenlogo.Text = Resources.RS_Firmenlogo;
            labelListentrennzeichen.Text = Resources.RS_Listentrennzeichen;
            buttonAlleOptionenZuruecksetzen.Text = Resources.RS_ZuruecksetzenAllerProgrammoptionen;
            labelNetzspannung.Text = Resources.RS_NetzspannungZwischenPhaseUndNullleiter;
            labelLeitungsverluste.Text = Resources.RS_Leitungsverluste;
            labelVerschiebungsfaktor.Text = Resources.RS_Verschiebungsfaktor_cos_φ;
            toolStripButtonVorlageSpeichern.ToolTipText = Resources.RS_VorlageSpeichern;

            tooltip.SetToolTip(labelDimensionierungsfaktorInfo, Resources.RS_PVGeneratorleistungACNennleistungDesWechselrichtersinProzent);
            tooltip.SetToolTip(buttonAlleAufklappen, Resources.RS_AlleAufklappen);
            tooltip.SetToolTip(buttonAlleZuklappen, Resources.RS_AlleZuklappen);
            tooltip.SetToolTip(labelStrgTasteHinweis, Resources.RS_BeiGedrueckerStrgTasteWerdenAuchDieJeweiligenUnterknotenAktiviertDeaktiviert);
            // AppendLine puts each sentence on its own line of the tooltip, and the tooltip text
            // also ends with a line break.
            var sb = new StringBuilder();
            sb.AppendLine(Resources.RS_JeNachGewaehltemLayoutUnterscheidenSichTitelseiteUndKopfzeilenImAufbauUndInhalt);
            sb.AppendLine(Resources.RS_WeitereInformationenErhaltenSieInDerPVSOLHilfe);
            tooltip.SetToolTip(pictureBoxLayoutInfo, sb.ToString());
            // The resource is a format string filled with the count of available report languages.
            // The result is assigned to both the combo box and its label, so hovering over either
            // one shows the same hint.
            var tltpTxt = string.Format(Resources.RS_WaehlenSieAus_Sprachen, BravoMex.PV.Main.ProgramManagement.ProgramManagement.Language.ReportLanguages.Count);
            tooltip.SetToolTip(comboBoxSpracheImDokument, tltpTxt);
            tooltip.SetToolTip(labelSpracheImDokument, tltpTxt);

            groupBoxArbeitspunkt.Text = Resources.RS_ParameterZurBerechnungDesArbeitspunktesVomPVModulZurSpannungsueberpruefung;
            groupBoxAnzeige.Text = Resources.RS_Anzeige;
            groupBoxModulflaechen.Text = Resources.RS_ParameterZuDenModulflaechen;
            groupBoxErweiterteErgebnisse.Text = Resources.RS_ErweiterteSimulationsergebnisse;
            groupBoxExportNachExcel.Text = Resources.RS_ExportNachExcel;
            groupBoxKlimadaten.Text = Resources.RS_ParameterZuDenKlimadaten;
            groupBoxKriterien.Text = Resources.RS_KriterienZurBerechnung;
            groupBoxToleranzen.Text = Resources.RS_Toleranzen;
            radioButtonGleichAuslasten.Text = Resources.RS_MPPTrackerMoeglichstGleichAuslasten;
            radioButtonMaximalBelegen.Text = Resources.RS_MPPTrackerMoeglichstMaximalBelegen;
            radioButtonAmEinspeisepunkt.Text = Resources.RS_AmEinspeisepunkt;
            radioButtonAmWechselrichter.Text = Resources.RS_AmWechselrichter;
            labelAuslegungsbereich.Text = Resources.RS_Auslegungsbereich;
            labelToleranzbereich.Text = Resources.RS_Toleranzbereich;
            labelAbregelungsbereich.Text = Resources.RS_Abregelungsbereich;
            formattedTextWaehrungHinweis.Value = Resources.RS_DieEinstellungenZurWaehrungBefindenSichInDerSystemsteuerung;
            linkLabelDatenschutz.Text = Resources.RS_Datenschutzerklaerung;

            //BenutzerId
            dataGridViewBenutzerIds.Columns[0].HeaderText = Resources.RS_BenutzerId;
            // Headers are assigned by column position, so the first grid column always gets the
            // user ID heading and the second the name heading whatever the columns hold.
            dataGridViewBenutzerIds.Columns[1].HeaderText = Resources.RS_Name;            
            buttonBekannteBenutzerIdEingeben.Text = Resources.RS_EineBekannteBenutzerIDEingeben;
            buttonNeueBenutzerIdAnfordern.Text = Resources.RS_EineNeueBenutzerIDAnfordern;
            groupBoxBenutzerIdsTeilen.Text = Resources.RS_TeilenVonBenutzerIDs;
            var sb2 = new StringBuilder();
            sb2.AppendLine(Resources.RS_SieKoennenIhreBenutzerIdMitAnderenPersonenTeilenUmGemeinsamenZugriffAufIhreSelbstErstelltenDatensaetzeZuErhalten);
            sb2.AppendLine(Resources.RS_Achtung_DasBedeutetAuch_DassAndereNutzerDieseDatensaetzeLoeschenKoennen);
            // The two labels take the same resource strings directly as separate texts, one for
            // the sharing note and one for the warning.
            labelBenutzerIdTeilen.Text = Resources.RS_SieKoennenIhreBenutzerIdMitAnderenPersonenTeilenUmGemeinsamenZugriffAufIhreSelbstErstelltenDatensaetzeZuErhalten;
            labelBenutzerIdWarnung.Text = Resources.RS_Achtung_DasBedeutetAuch_DassAndereNutzerDieseDatensaetzeLoeschenKoennen;
            labelErsteBenutzerId.Text = Resources.RS_DieErsteBenutzerIdWirdStandardmaeßigBeimErstellenNeuerDatensaetzeVerwendet;

            tooltip.SetToolTip(buttonBenutzerIdHinzufuegen, Resources.RS_BenutzerIDHinzufügen);
            tooltip.SetToolTip(buttonBenutzerIdLoeschen, Resources.RS_MarkierteBenutzerIDLoeschen);
            tooltip.SetToolTip(buttonNamenAendern, Resources.RS_NamenAendern);
            tooltip.SetToolTip(buttonBenutzerIdImportieren, Resources.RS_BenutzerIDAusDateiImportieren);
            tooltip.SetToolTip(buttonBenutzerIdExportieren, Resources.RS_MarkierteBenutzerIDExportieren);

            groupBoxBenutzerIdVerwaltung.Text = Resources.RS_BenutzerIdVerwaltung;
            groupBoxWeitereOptionen.Text = Resources.RS_WeitereOptionen;

            labelDbStatusOffline.Text = Resources.RS_DiePVSOLOnlineDatenbankenSindNichtErreichbar;

            buttonCacheLeeren.Text = Resources.RS_CacheLeeren;            
            buttonAlteDatenbankenImportieren.Text = Resources.RS_AlteDatenbankenImportieren;

            // Empties the builder before reuse, so the cache button's tooltip contains only the
            // two cache sentences appended next.
            sb2.Clear();
            sb2.AppendLine(Resources.RS_DatensaetzeDieAusDenOnlineDatenbankenBezogenWurden_werdenImCachezwischengespeichert);
            sb2.AppendLine(Resources.RS_DasKannDazuFuehren_dassInDenProdukt_undTariflistenEinGgfsGeaenderterDatenbestandDerOnlineDatenbankenNichtKorrektAngezeigtWird);

            tooltip.SetToolTip(buttonCacheLeeren, sb2.ToString());
            tooltip.SetToolTip(buttonAlteDatenbankenImportieren, Resources.RS_ImportAusAlterSdfWillkommensText);


            labelHinweisDatenbank.Text = Resources.RS_Hinweis;
            labelZugriffAufUrl.Text = Resources.RS_PVSOLBenoetigtZugriffAufDieUrl;
            // Shows the database API address exactly as AppInfo provides it; unlike the
            // surrounding captions it does not come from a resource and is not translated.
            labelDbApiUrl.Text = ProgramManagement.AppInfo.DbApiUrl;
            checkBoxFesterProjekttyp.Text = Resources.RS_ProgrammMitFestemProjektTypStarten;
            checkBoxKennlinienSpeichern.Text = Resources.RS_KennlinienInProjektdateiSpeichern;
            checkBoxUnpassendeInhalteAusblenden.Text = Resources.RS_NichtZumProjektPassendeInhalteAusblenden;
            groupBoxDatenbankenzugriff.Text = Resources.RS_Datenbankenzugriff;
            radioButtonAutomatisch.Text = Resources.RS_Automatisch_Standard;
            radioButtonOfflineDauerhaft.Text = Resources.RS_OfflineDatenbankenVerwenden_dauerhaft;
        }

        /// <summary>
        /// Forwards to the owner overload with a null owner, so both ways of opening run the same
        /// preparation. With a null owner, WinForms makes the currently active window the owner.
        /// </summary>
        public DialogResult ShowDialog()
        {
            return ShowDialog(null);
        }

        /// <summary>
        /// Because it is declared with new, this preparation runs only when the call is made
        /// through a FormParameter-typed reference; a call through a plain Form reference goes
        /// straight to the base method. The Shown handler puts keyboard focus on the navigation
        /// tree once the form is visible. Each call adds one more such handler to the same
        /// instance.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            Shown += (sender, args) => tv_Menu.Focus();

            // base.ShowDialog blocks until the dialog closes, so the autosave lock is held for the
            // whole time the dialog is open and is released only when the return leaves the block.
            // Any code waiting on the same lock object waits until then.
            lock (SerializationManager.AutosaveLockObject)
            {
                // Both refreshes run before the form is shown, so the dialog opens with report
                // settings initialised and the database controls matching the online availability
                // status at that moment.
                InitializeReport(false);
                UpdateDatabaseModeUI(Status.IsOnlineDatabaseAvailable);
                return base.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Setting the value does nothing unless the project keeps PV module losses per module
        /// area. The value serves as both the child-node index under the module-area simulation
        /// option's node and the tab index, so tree nodes and tabs must be in the same order; for
        /// example, 2 selects the third child node and the third tab. An index past the end of
        /// either collection throws ArgumentOutOfRangeException from the indexer.
        /// </summary>
        public int FeldId
        {
            set
            {
                if (ProjectController.ProjectModel.PvGeneratorModel.Data.HasPvModuleLossesPerModuleArea)
                {
                    // RootNodeIdx and ChildNodeIdx locate the module-area node in the tree, and
                    // the module area index then picks one of that node's children.
                    Option option = OptionsGroup.Inst.SimulationModulfeld;
                    tabModuleArea_Visible(true);
                    tv_Menu.SelectedNode = tv_Menu.Nodes[option.RootNodeIdx].Nodes[option.ChildNodeIdx].Nodes[value];
                    ultraTabControl.Tabs[value].Selected = true;
                    // Hides the empty placeholder panel and shows the tab control in its place, so
                    // the selected module-area page is the one displayed.
                    panel_Leeranzeige.Visible = false;
                    ultraTabControl.Visible = true;
                }
            }
        }

        /// <summary>
        /// The flag shows or hides the two restart warnings on the form and the loss warning inside
        /// every ucSimulationsparameter. Those controls are found both directly in the language
        /// panel and as the first control of each module-area tab page. The table row that holds
        /// the warning is set to 30 px when shown and 0 px when hidden, so a hidden warning leaves
        /// no empty gap in the layout.
        /// </summary>
        private void ucSimulationsparameter_SetWarningLabelVisibility(bool b)
        {
            labelWarnungNeustart.Visible = b;
            labelWarnungNeustartLanguage.Visible = b;

            // Checks the panel's direct children only; controls nested deeper inside the panel are
            // not visited.
            foreach (Control control in panel_Allgemeine_Sprache.Controls)
            {
                if (control is ucSimulationsparameter ucSimulationsparameter)
                {
                    ucSimulationsparameter.labelWarnungNeusimulationVerluste.Visible = b;
                    // Looks up which table row holds the warning label, so the right row height
                    // changes even if the label's position in the table differs.
                    var row = ucSimulationsparameter.tableLayoutPanel5.GetRow(ucSimulationsparameter.labelWarnungNeusimulationVerluste);
                    ucSimulationsparameter.tableLayoutPanel5.RowStyles[row].Height = b ? 30 : 0;
                }
            }

            foreach (var tab in ultraTabControl.Tabs)
            {
                // Only the first control of each tab page is tested, and pages whose first control
                // is something else are left unchanged. Indexing Controls[0] on a tab page with no
                // controls throws ArgumentOutOfRangeException.
                if (tab.TabPage.Controls[0] is ucSimulationsparameter ucSimulationsparameter)
                {
                    ucSimulationsparameter.labelWarnungNeusimulationVerluste.Visible = b;
                    var row = ucSimulationsparameter.tableLayoutPanel5.GetRow(ucSimulationsparameter.labelWarnungNeusimulationVerluste);
                    ucSimulationsparameter.tableLayoutPanel5.RowStyles[row].Height = b ? 30 : 0;
                }
            }
        }

        /// <summary>
        /// Goes through the dropped file paths in order and loads the first one whose extension is
        /// in the image-file filter list, comparing without regard to case. The break stops after
        /// that first file, so at most one logo is loaded per drop. Files that do not match are
        /// skipped, and a drop with no matching file does nothing.
        /// </summary>
        private void formParameter_DragDrop(object sender, DragEventArgs e)
        {
            foreach (var file in (string[])e.Data.GetData(DataFormats.FileDrop))
            {
                // Path.GetExtension returns an empty string for a file without an extension and
                // null only for a null path; the fallback keeps the filter check from ever
                // receiving null.
                var extension = Path.GetExtension(file) ?? "";
                if (FileDialogFilter.AllImageFiles.Contains_CaseInsensitive(extension))
                {
                    LoadLogo(file);
                    break;
                }
            }
        }

        #region #3.Einheitensysteme

        /// <summary>
        /// Assigns the identifier of the currently active unit system, replacing whatever unit
        /// system id the dialog was holding.
        /// </summary>
        private void ResetUnitSystemShortId()
        {
            UnitSystemShortId = UnitSystems.CurrentSystemId;
        }

        #endregion #3.Einheitensysteme
    }
}
