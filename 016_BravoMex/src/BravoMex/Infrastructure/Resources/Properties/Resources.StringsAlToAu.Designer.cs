namespace BravoMex.Infrastructure.Resources.Properties {
    public partial class Resources {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Kabeleinstellungen werden zurückgesetzt. ähnelt.
        /// </summary>
        public static string RS_AlleKabeleinstellungenWerdenZurueckgesetzt {
            get {
                return ResourceManager.GetString("RS_AlleKabeleinstellungenWerdenZurueckgesetzt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Parameter zur Wirtschaftlichkeit werden zurückgesetzt ähnelt.
        /// </summary>
        public static string RS_AlleParameterZurWirtschaftlichkeitWerdenZurueckgesetzt {
            get {
                return ResourceManager.GetString("RS_AlleParameterZurWirtschaftlichkeitWerdenZurueckgesetzt", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Programmoptionen und die Sprachauswahl werden auf den Zustand bei Installation des Programms zurückgesetzt ähnelt.
        /// </summary>
        public static string RS_AlleProgrammoptionenUndDieSprachauswahlWerdenAufDenZustandBeiInstallationDesProgrammsZurueckgesetzt {
            get {
                return ResourceManager.GetString("RS_AlleProgrammoptionenUndDieSprachauswahlWerdenAufDenZustandBeiInstallationDesP" +
                        "rogrammsZurueckgesetzt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Punkte löschen ähnelt.
        /// </summary>
        public static string RS_AllePunkteLoeschen {
            get {
                return ResourceManager.GetString("RS_AllePunkteLoeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alles zurücksetzen ähnelt.
        /// </summary>
        public static string RS_AllesZuruecksetzen {
            get {
                return ResourceManager.GetString("RS_AllesZuruecksetzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Tage gleich ähnelt.
        /// </summary>
        public static string RS_AlleTageGleich {
            get {
                return ResourceManager.GetString("RS_AlleTageGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Tracker haben identische Eigenschaften ähnelt.
        /// </summary>
        public static string RS_AlleTrackerHabenIdentischeEigenschaften {
            get {
                return ResourceManager.GetString("RS_AlleTrackerHabenIdentischeEigenschaften", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Unternehmen ähnelt.
        /// </summary>
        public static string RS_AlleUnternehmen {
            get {
                return ResourceManager.GetString("RS_AlleUnternehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Versionen ähnelt.
        /// </summary>
        public static string RS_AlleVersionen {
            get {
                return ResourceManager.GetString("RS_AlleVersionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Wechselrichter ähnelt.
        /// </summary>
        public static string RS_AlleWechselrichter {
            get {
                return ResourceManager.GetString("RS_AlleWechselrichter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle zuklappen ähnelt.
        /// </summary>
        public static string RS_AlleZuklappen {
            get {
                return ResourceManager.GetString("RS_AlleZuklappen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Als Standard speichern ähnelt.
        /// </summary>
        public static string RS_AlsStandardSpeichern {
            get {
                return ResourceManager.GetString("RS_AlsStandardSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alte Datenbanken zurückkopieren ähnelt.
        /// </summary>
        public static string RS_AlteDatenbankenImportieren {
            get {
                return ResourceManager.GetString("RS_AlteDatenbankenImportieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aluminium ähnelt.
        /// </summary>
        public static string RS_Aluminium {
            get {
                return ResourceManager.GetString("RS_Aluminium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Am Einspeisepunkt ähnelt.
        /// </summary>
        public static string RS_AmEinspeisepunkt {
            get {
                return ResourceManager.GetString("RS_AmEinspeisepunkt", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Amortisationsdauer ähnelt.
        /// </summary>
        public static string RS_Amortisationsdauer {
            get {
                return ResourceManager.GetString("RS_Amortisationsdauer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Am Wechselrichter ähnelt.
        /// </summary>
        public static string RS_AmWechselrichter {
            get {
                return ResourceManager.GetString("RS_AmWechselrichter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die An (im Sinne von) „verbunden mit“ ähnelt.
        /// </summary>
        public static string RS_An_imSinneVon_VerbundenMit {
            get {
                return ResourceManager.GetString("RS_An_imSinneVon_VerbundenMit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Änderungen speichern ähnelt.
        /// </summary>
        public static string RS_ÄnderungenSpeichern {
            get {
                return ResourceManager.GetString("RS_ÄnderungenSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anfangsladung ähnelt.
        /// </summary>
        public static string RS_Anfangsladung {
            get {
                return ResourceManager.GetString("RS_Anfangsladung", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Achsenbeschriftungen für Finanzinvestitionsgrößen ähnelt.
        /// </summary>
        public static string RS_AngabeFinanzInvestitionsgrößen {
            get {
                return ResourceManager.GetString("RS_AngabeFinanzInvestitionsgrößen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angaben für das dynamische Temperaturmodell: ähnelt.
        /// </summary>
        public static string RS_AngabenFuerDasDynamischeTemperaturmodell {
            get {
                return ResourceManager.GetString("RS_AngabenFuerDasDynamischeTemperaturmodell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angebotsdatum ähnelt.
        /// </summary>
        public static string RS_Angebotsdatum {
            get {
                return ResourceManager.GetString("RS_Angebotsdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AngebotsNr ähnelt.
        /// </summary>
        public static string RS_AngebotsNr {
            get {
                return ResourceManager.GetString("RS_AngebotsNr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angebotsnummer ähnelt.
        /// </summary>
        public static string RS_Angebotsnummer {
            get {
                return ResourceManager.GetString("RS_Angebotsnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angeschlossen an WR ähnelt.
        /// </summary>
        public static string RS_AngeschlossenAnWR {
            get {
                return ResourceManager.GetString("RS_AngeschlossenAnWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angewandte Einspeisetarife ähnelt.
        /// </summary>
        public static string RS_AngewandteEinspeisetarife {
            get {
                return ResourceManager.GetString("RS_AngewandteEinspeisetarife", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die anhand Auswahl ähnelt.
        /// </summary>
        public static string RS_AnhandAuswahl_Link {
            get {
                return ResourceManager.GetString("RS_AnhandAuswahl_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anheften ähnelt.
        /// </summary>
        public static string RS_Anheften {
            get {
                return ResourceManager.GetString("RS_Anheften", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anisotrope Strahlung General ähnelt.
        /// </summary>
        public static string RS_AnisotropeStrahlungGen {
            get {
                return ResourceManager.GetString("RS_AnisotropeStrahlungGen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlage prüfen ähnelt.
        /// </summary>
        public static string RS_Anlage_prüfen {
            get {
                return ResourceManager.GetString("RS_Anlage_prüfen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlagenart ähnelt.
        /// </summary>
        public static string RS_Anlagenart {
            get {
                return ResourceManager.GetString("RS_Anlagenart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlagendaten ähnelt.
        /// </summary>
        public static string RS_Anlagendaten {
            get {
                return ResourceManager.GetString("RS_Anlagendaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlagenleistung ähnelt.
        /// </summary>
        public static string RS_Anlagenleistung {
            get {
                return ResourceManager.GetString("RS_Anlagenleistung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlagennutzungsgrad ähnelt.
        /// </summary>
        public static string RS_Anlagennutzungsgrad {
            get {
                return ResourceManager.GetString("RS_Anlagennutzungsgrad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlagennutzungsgrad Alle Wr ähnelt.
        /// </summary>
        public static string RS_AnlagennutzungsgradAlleWr {
            get {
                return ResourceManager.GetString("RS_AnlagennutzungsgradAlleWr", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlagenplanung mit 3D-Visualisierung ähnelt.
        /// </summary>
        public static string RS_AnlagenplanungMit3DVisualisierung {
            get {
                return ResourceManager.GetString("RS_AnlagenplanungMit3DVisualisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlagenpruefung ähnelt.
        /// </summary>
        public static string RS_Anlagenpruefung {
            get {
                return ResourceManager.GetString("RS_Anlagenpruefung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlagenstandorte in USA - Temperaturen berechnen anhand National Electrical Code ähnelt.
        /// </summary>
        public static string RS_AnlagenstandorteInUSA_TemperaturenBerechnenAnhandNationalElectricalCode {
            get {
                return ResourceManager.GetString("RS_AnlagenstandorteInUSA_TemperaturenBerechnenAnhandNationalElectricalCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anleitung für AnlagenWR ähnelt.
        /// </summary>
        public static string RS_Anleitung_AnlagenWR {
            get {
                return ResourceManager.GetString("RS_Anleitung_AnlagenWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Annuitätenkredit ähnelt.
        /// </summary>
        public static string RS_Annuitaetenkredit {
            get {
                return ResourceManager.GetString("RS_Annuitaetenkredit", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anschlussleistung ähnelt.
        /// </summary>
        public static string RS_Anschlussleistung {
            get {
                return ResourceManager.GetString("RS_Anschlussleistung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anschrift ähnelt.
        /// </summary>
        public static string RS_Anschrift {
            get {
                return ResourceManager.GetString("RS_Anschrift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die An Seitenformat anpassen ähnelt.
        /// </summary>
        public static string RS_AnSeitenformatAnpassen {
            get {
                return ResourceManager.GetString("RS_AnSeitenformatAnpassen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansprechpartner ähnelt.
        /// </summary>
        public static string RS_Ansprechpartner {
            get {
                return ResourceManager.GetString("RS_Ansprechpartner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AnsprechpartnerIn ähnelt.
        /// </summary>
        public static string RS_AnsprechpartnerIn {
            get {
                return ResourceManager.GetString("RS_AnsprechpartnerIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anthrazit ähnelt.
        /// </summary>
        public static string RS_Anthrazit {
            get {
                return ResourceManager.GetString("RS_Anthrazit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anthrazitmatt ähnelt.
        /// </summary>
        public static string RS_Anthrazitmatt {
            get {
                return ResourceManager.GetString("RS_Anthrazitmatt", resourceCulture);
            }
        }
        
        public static string RS_AntivirFaqLink {
            get {
                return ResourceManager.GetString("RS_AntivirFaqLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anwendung ähnelt.
        /// </summary>
        public static string RS_Anwendung {
            get {
                return ResourceManager.GetString("RS_Anwendung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl ähnelt.
        /// </summary>
        public static string RS_Anzahl {
            get {
                return ResourceManager.GetString("RS_Anzahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Batteriestränge ähnelt.
        /// </summary>
        public static string RS_Anzahl_Batteriestränge {
            get {
                return ResourceManager.GetString("RS_Anzahl_Batteriestränge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Systemkomponeten ähnelt.
        /// </summary>
        public static string RS_Anzahl_Systemkomponeten {
            get {
                return ResourceManager.GetString("RS_Anzahl_Systemkomponeten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl aktualisierter Datensätze ähnelt.
        /// </summary>
        public static string RS_AnzahlAktualisierterDatensaetze {
            get {
                return ResourceManager.GetString("RS_AnzahlAktualisierterDatensaetze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl angeschlossener DC-Batteriesysteme ähnelt.
        /// </summary>
        public static string RS_AnzahlAngeschlossenerDCBatteriesysteme {
            get {
                return ResourceManager.GetString("RS_AnzahlAngeschlossenerDCBatteriesysteme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl angeschlossener DC_Batteriesysteme ähnelt.
        /// </summary>
        public static string RS_AnzahlAngeschlossenerDCBatteriesysteme1 {
            get {
                return ResourceManager.GetString("RS_AnzahlAngeschlossenerDCBatteriesysteme1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl angeschlossener DC-Batteriesysteme ähnelt.
        /// </summary>
        public static string RS_AnzahlAngeschlossenerDCBatteriesysteme2 {
            get {
                return ResourceManager.GetString("RS_AnzahlAngeschlossenerDCBatteriesysteme2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Batterien ähnelt.
        /// </summary>
        public static string RS_AnzahlBatterien {
            get {
                return ResourceManager.GetString("RS_AnzahlBatterien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Batterien in Reihe ähnelt.
        /// </summary>
        public static string RS_AnzahlBatterienInReihe {
            get {
                return ResourceManager.GetString("RS_AnzahlBatterienInReihe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Batterien pro Strang ähnelt.
        /// </summary>
        public static string RS_AnzahlBatterienProStrang {
            get {
                return ResourceManager.GetString("RS_AnzahlBatterienProStrang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Batterieeinheiten ähnelt.
        /// </summary>
        public static string RS_AnzahlBatterieSysteme {
            get {
                return ResourceManager.GetString("RS_AnzahlBatterieSysteme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl BatterieWR ähnelt.
        /// </summary>
        public static string RS_AnzahlBatterieWR {
            get {
                return ResourceManager.GetString("RS_AnzahlBatterieWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Bypassdioden ähnelt.
        /// </summary>
        public static string RS_AnzahlBypassdioden {
            get {
                return ResourceManager.GetString("RS_AnzahlBypassdioden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl DC-Batterie-System-Gruppen mit Fehlern im dynamischen Teil ähnelt.
        /// </summary>
        public static string RS_AnzahlDCBatterieSystemGruppenFehler {
            get {
                return ResourceManager.GetString("RS_AnzahlDCBatterieSystemGruppenFehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl DC-Batterie-System-Gruppen mit Fehlern im dynamischen Teil von MPP-Trackern ähnelt.
        /// </summary>
        public static string RS_AnzahlDCBatterieSystemGruppenFehlerMppTracker {
            get {
                return ResourceManager.GetString("RS_AnzahlDCBatterieSystemGruppenFehlerMppTracker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl DC_Eingaenge ähnelt.
        /// </summary>
        public static string RS_AnzahlDCEingaenge {
            get {
                return ResourceManager.GetString("RS_AnzahlDCEingaenge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl der Zellen in Reihe ähnelt.
        /// </summary>
        public static string RS_AnzahlDerZellenInReihe {
            get {
                return ResourceManager.GetString("RS_AnzahlDerZellenInReihe", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Einspeisephasen ähnelt.
        /// </summary>
        public static string RS_AnzahlEinspeisephasen {
            get {
                return ResourceManager.GetString("RS_AnzahlEinspeisephasen", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl der Fahrten pro Woche und Fahrzeug ähnelt.
        /// </summary>
        public static string RS_AnzahlFahrtenProWocheUndFahrzeug {
            get {
                return ResourceManager.GetString("RS_AnzahlFahrtenProWocheUndFahrzeug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Fahrzeuge ähnelt.
        /// </summary>
        public static string RS_AnzahlFahrzeuge {
            get {
                return ResourceManager.GetString("RS_AnzahlFahrzeuge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Module vertikal ähnelt.
        /// </summary>
        public static string RS_AnzahlModuleVertikal {
            get {
                return ResourceManager.GetString("RS_AnzahlModuleVertikal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl MPP-Tracker ähnelt.
        /// </summary>
        public static string RS_AnzahlMPPTracker {
            get {
                return ResourceManager.GetString("RS_AnzahlMPPTracker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl MPP-Tracker vom Typ 1 ähnelt.
        /// </summary>
        public static string RS_AnzahlMppTrackerTyp1 {
            get {
                return ResourceManager.GetString("RS_AnzahlMppTrackerTyp1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl MPP-Tracker vom Typ 1 ähnelt.
        /// </summary>
        public static string RS_AnzahlMppTrackerTyp2 {
            get {
                return ResourceManager.GetString("RS_AnzahlMppTrackerTyp2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl MppTracker vom Typ 3 ähnelt.
        /// </summary>
        public static string RS_AnzahlMppTrackerTyp3 {
            get {
                return ResourceManager.GetString("RS_AnzahlMppTrackerTyp3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Phasen ähnelt.
        /// </summary>
        public static string RS_AnzahlPhasen {
            get {
                return ResourceManager.GetString("RS_AnzahlPhasen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Platten pro Zelle ähnelt.
        /// </summary>
        public static string RS_AnzahlPlattenProZelle {
            get {
                return ResourceManager.GetString("RS_AnzahlPlattenProZelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl PV-Module ähnelt.
        /// </summary>
        public static string RS_AnzahlPVModule {
            get {
                return ResourceManager.GetString("RS_AnzahlPVModule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Sitzplätze ähnelt.
        /// </summary>
        public static string RS_AnzahlSitzplaetze {
            get {
                return ResourceManager.GetString("RS_AnzahlSitzplaetze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Sperrzeiten ähnelt.
        /// </summary>
        public static string RS_AnzahlSperrzeiten {
            get {
                return ResourceManager.GetString("RS_AnzahlSperrzeiten", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl von Strängen ähnelt.
        /// </summary>
        public static string RS_AnzahlStraenge {
            get {
                return ResourceManager.GetString("RS_AnzahlStraenge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Stränge im PV_Feld ähnelt.
        /// </summary>
        public static string RS_AnzahlStraengeImPV_Feld {
            get {
                return ResourceManager.GetString("RS_AnzahlStraengeImPV_Feld", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Stufen ähnelt.
        /// </summary>
        public static string RS_AnzahlStufen {
            get {
                return ResourceManager.GetString("RS_AnzahlStufen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Tage ähnelt.
        /// </summary>
        public static string RS_AnzahlTage {
            get {
                return ResourceManager.GetString("RS_AnzahlTage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Tarifzonen ähnelt.
        /// </summary>
        public static string RS_AnzahlTarifzonen {
            get {
                return ResourceManager.GetString("RS_AnzahlTarifzonen", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl unterschiedlicher Tarifzeitdefinitionen ähnelt.
        /// </summary>
        public static string RS_AnzahlUnterschiedlicherTarifzeitdefinitionen {
            get {
                return ResourceManager.GetString("RS_AnzahlUnterschiedlicherTarifzeitdefinitionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl unterschiedlicher Tracker ähnelt.
        /// </summary>
        public static string RS_AnzahlUnterschiedlicherTracker {
            get {
                return ResourceManager.GetString("RS_AnzahlUnterschiedlicherTracker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl unterschiedlicher Wechselrichtermodelle ähnelt.
        /// </summary>
        public static string RS_AnzahlUnterschiedlicherWechselrichtermodelle {
            get {
                return ResourceManager.GetString("RS_AnzahlUnterschiedlicherWechselrichtermodelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Verschaltungen_möglichst_klein ähnelt.
        /// </summary>
        public static string RS_AnzahlVerschaltungen_moeglichstklein {
            get {
                return ResourceManager.GetString("RS_AnzahlVerschaltungen_moeglichstklein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Verschaltungen pro Seite ähnelt.
        /// </summary>
        public static string RS_AnzahlVerschaltungenProSeite {
            get {
                return ResourceManager.GetString("RS_AnzahlVerschaltungenProSeite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl verschatteter Strings ähnelt.
        /// </summary>
        public static string RS_AnzahlVerschatteterStrings {
            get {
                return ResourceManager.GetString("RS_AnzahlVerschatteterStrings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Wechselrichter ähnelt.
        /// </summary>
        public static string RS_AnzahlWechselrichter {
            get {
                return ResourceManager.GetString("RS_AnzahlWechselrichter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Wechselrichter_möglichst_klein ähnelt.
        /// </summary>
        public static string RS_AnzahlWechselrichter_moeglichstklein {
            get {
                return ResourceManager.GetString("RS_AnzahlWechselrichter_moeglichstklein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Wechselrichtermodelle_möglichst_klein ähnelt.
        /// </summary>
        public static string RS_AnzahlWechselrichtermodelle_moeglichstklein {
            get {
                return ResourceManager.GetString("RS_AnzahlWechselrichtermodelle_moeglichstklein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Werte ähnelt.
        /// </summary>
        public static string RS_AnzahlWerte {
            get {
                return ResourceManager.GetString("RS_AnzahlWerte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl WRModelle ähnelt.
        /// </summary>
        public static string RS_AnzahlWRModelle {
            get {
                return ResourceManager.GetString("RS_AnzahlWRModelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl WR überschritten ähnelt.
        /// </summary>
        public static string RS_AnzahlWRUeberschritten {
            get {
                return ResourceManager.GetString("RS_AnzahlWRUeberschritten", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl WR unterschritten ähnelt.
        /// </summary>
        public static string RS_AnzahlWRUnterschritten {
            get {
                return ResourceManager.GetString("RS_AnzahlWRUnterschritten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl zeitlich unterschiedlicher Tarifzeiten ähnelt.
        /// </summary>
        public static string RS_AnzahlZeitlichUnterschiedlicherTarifzeiten {
            get {
                return ResourceManager.GetString("RS_AnzahlZeitlichUnterschiedlicherTarifzeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Zeiträume ähnelt.
        /// </summary>
        public static string RS_AnzahlZeiträume {
            get {
                return ResourceManager.GetString("RS_AnzahlZeiträume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Zellen ähnelt.
        /// </summary>
        public static string RS_AnzahlZellen {
            get {
                return ResourceManager.GetString("RS_AnzahlZellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Zusatzgeneratoren ähnelt.
        /// </summary>
        public static string RS_AnzahlZusatzgeneratoren {
            get {
                return ResourceManager.GetString("RS_AnzahlZusatzgeneratoren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anz. belegter FL ähnelt.
        /// </summary>
        public static string RS_AnzBelegterFL {
            get {
                return ResourceManager.GetString("RS_AnzBelegterFL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzeige ähnelt.
        /// </summary>
        public static string RS_Anzeige {
            get {
                return ResourceManager.GetString("RS_Anzeige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzeigen ähnelt.
        /// </summary>
        public static string RS_Anzeigen {
            get {
                return ResourceManager.GetString("RS_Anzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzeige und Kriterien ähnelt.
        /// </summary>
        public static string RS_AnzeigeUndKriterien {
            get {
                return ResourceManager.GetString("RS_AnzeigeUndKriterien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anz. PV-Module unverschaltet ähnelt.
        /// </summary>
        public static string RS_AnzPVModuleUnverschaltet {
            get {
                return ResourceManager.GetString("RS_AnzPVModuleUnverschaltet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Apex ähnelt.
        /// </summary>
        public static string RS_Apex {
            get {
                return ResourceManager.GetString("RS_Apex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Apr ähnelt.
        /// </summary>
        public static string RS_Apr {
            get {
                return ResourceManager.GetString("RS_Apr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die April ähnelt.
        /// </summary>
        public static string RS_April {
            get {
                return ResourceManager.GetString("RS_April", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Arbeitskosten ähnelt.
        /// </summary>
        public static string RS_Arbeitskosten {
            get {
                return ResourceManager.GetString("RS_Arbeitskosten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Arbeitspreis ähnelt.
        /// </summary>
        public static string RS_Arbeitspreis {
            get {
                return ResourceManager.GetString("RS_Arbeitspreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Arbeitspreis X kWh ähnelt.
        /// </summary>
        public static string rs_Arbeitspreis_X_kWh {
            get {
                return ResourceManager.GetString("rs_Arbeitspreis_X_kWh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Arbeitspreis für Wärmepumpenstrom ähnelt.
        /// </summary>
        public static string RS_ArbeitspreisFuerWaermepumpenStrom {
            get {
                return ResourceManager.GetString("RS_ArbeitspreisFuerWaermepumpenStrom", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Arbeitspreis für Heizöl,-Erdgas ähnelt.
        /// </summary>
        public static string RS_ArbeitspreisFürHeizoelErdgas {
            get {
                return ResourceManager.GetString("RS_ArbeitspreisFürHeizoelErdgas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Arbeitspunkt bei Standard-Testbedingungen (STC) ähnelt.
        /// </summary>
        public static string RS_ArbeitspunktBeiStandardTestbedingungen_STC {
            get {
                return ResourceManager.GetString("RS_ArbeitspunktBeiStandardTestbedingungen_STC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Art ähnelt.
        /// </summary>
        public static string RS_Art {
            get {
                return ResourceManager.GetString("RS_Art", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Art der Abschreibung ähnelt.
        /// </summary>
        public static string RS_ArtDerAbschreibung {
            get {
                return ResourceManager.GetString("RS_ArtDerAbschreibung", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Art der Anlage ähnelt.
        /// </summary>
        public static string RS_ArtDerAnlage {
            get {
                return ResourceManager.GetString("RS_ArtDerAnlage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Art der Einspeisungsobergrenze ähnelt.
        /// </summary>
        public static string RS_ArtDerEinspeisungsobergrenze {
            get {
                return ResourceManager.GetString("RS_ArtDerEinspeisungsobergrenze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Art der Kopplung ähnelt.
        /// </summary>
        public static string RS_ArtDerKopplung {
            get {
                return ResourceManager.GetString("RS_ArtDerKopplung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Art der Kopplung hat sich geändert ähnelt.
        /// </summary>
        public static string RS_ArtDerKopplungHatSichGeaendert {
            get {
                return ResourceManager.GetString("RS_ArtDerKopplungHatSichGeaendert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Art des Kessel ähnelt.
        /// </summary>
        public static string RS_ArtDesKessel {
            get {
                return ResourceManager.GetString("RS_ArtDesKessel", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die dynamisch ähnelt.
        /// </summary>
        public static string RS_ArtDynamisch {
            get {
                return ResourceManager.GetString("RS_ArtDynamisch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die fest ähnelt.
        /// </summary>
        public static string RS_ArtFest {
            get {
                return ResourceManager.GetString("RS_ArtFest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelnummer ähnelt.
        /// </summary>
        public static string RS_Artikelnummer {
            get {
                return ResourceManager.GetString("RS_Artikelnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tirol ähnelt.
        /// </summary>
        public static string RS_AT_Tirol {
            get {
                return ResourceManager.GetString("RS_AT_Tirol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wien ähnelt.
        /// </summary>
        public static string RS_AT_Wien {
            get {
                return ResourceManager.GetString("RS_AT_Wien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auch Produkte, die nicht mehr lieferbar sind ähnelt.
        /// </summary>
        public static string RS_AuchProdukteDieNichtMehrLieferbarSind {
            get {
                return ResourceManager.GetString("RS_AuchProdukteDieNichtMehrLieferbarSind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auch Tarife, die nicht mehr verfügbar sind ähnelt.
        /// </summary>
        public static string RS_AuchTarifeDieNichtMehrVerfügbarSind {
            get {
                return ResourceManager.GetString("RS_AuchTarifeDieNichtMehrVerfügbarSind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf Auslieferungszustand zurücksetzen ähnelt.
        /// </summary>
        public static string RS_AufAuslieferungszustandZuruecksetzen {
            get {
                return ResourceManager.GetString("RS_AufAuslieferungszustandZuruecksetzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufbau der Anlage ähnelt.
        /// </summary>
        public static string RS_AufbauDerAnlage {
            get {
                return ResourceManager.GetString("RS_AufbauDerAnlage", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufgenommene Energie ähnelt.
        /// </summary>
        public static string RS_AufgenommeneEnergie {
            get {
                return ResourceManager.GetString("RS_AufgenommeneEnergie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufgeständerte Dachanlage ähnelt.
        /// </summary>
        public static string RS_AufgestaendertDach {
            get {
                return ResourceManager.GetString("RS_AufgestaendertDach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufgeständerte Freiflächenanlage ähnelt.
        /// </summary>
        public static string RS_AufgestaendertFreiflaeche {
            get {
                return ResourceManager.GetString("RS_AufgestaendertFreiflaeche", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufgrund der eingegebenen Leistung ergibt sich ein maximaler Jahresstrombedarf von %0 kWh. Pruefen Sie bitte die Plausibilität der Eingabedaten. ähnelt.
        /// </summary>
        public static string RS_AufgrundDerEingegebenenLeistungErgibtSichEinMaximalerJahresstrombedarfVon_Kwh {
            get {
                return ResourceManager.GetString("RS_AufgrundDerEingegebenenLeistungErgibtSichEinMaximalerJahresstrombedarfVon_Kwh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufgrund der eingegebenen Standbyleistung ergibt sich ein minimaler Jahresstrombedarf von %0 kWh. Pruefen Sie bitte die Plausibilität der Eingabedaten. ähnelt.
        /// </summary>
        public static string RS_AufgrundDerEingegebenenStandbyLeistungErgibtSichEinMinimalerJahresstrombedarfVon_Kwh {
            get {
                return ResourceManager.GetString("RS_AufgrundDerEingegebenenStandbyLeistungErgibtSichEinMinimalerJahresstrombedarfVon_Kwh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auflösung ähnelt.
        /// </summary>
        public static string RS_Aufloesung {
            get {
                return ResourceManager.GetString("RS_Aufloesung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auflösung des Einspeisungsobergrenze (x Minuten)-Parameters ähnelt.
        /// </summary>
        public static string RS_AuflösungDerDaten {
            get {
                return ResourceManager.GetString("RS_AuflösungDerDaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufstaenderungswinkel ähnelt.
        /// </summary>
        public static string RS_Aufstaenderungswinkel {
            get {
                return ResourceManager.GetString("RS_Aufstaenderungswinkel", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf Standard zurücksetzen ähnelt.
        /// </summary>
        public static string RS_AufStandardZuruecksetzen {
            get {
                return ResourceManager.GetString("RS_AufStandardZuruecksetzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufständerung für bifaziale Module ähnelt.
        /// </summary>
        public static string RS_AufständerungFürBifazialeModule {
            get {
                return ResourceManager.GetString("RS_AufständerungFürBifazialeModule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufständerungshöhe ähnelt.
        /// </summary>
        public static string RS_Aufständerungshöhe {
            get {
                return ResourceManager.GetString("RS_Aufständerungshöhe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf Updates prüfen ähnelt.
        /// </summary>
        public static string RS_AufUpdatesPruefen {
            get {
                return ResourceManager.GetString("RS_AufUpdatesPruefen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf Website ansehen ähnelt.
        /// </summary>
        public static string RS_AufWebsiteAnsehen {
            get {
                return ResourceManager.GetString("RS_AufWebsiteAnsehen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aug ähnelt.
        /// </summary>
        public static string RS_Aug {
            get {
                return ResourceManager.GetString("RS_Aug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die August ähnelt.
        /// </summary>
        public static string RS_August {
            get {
                return ResourceManager.GetString("RS_August", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgeblendeter Inhalt weicht von der Vorlage ab ähnelt.
        /// </summary>
        public static string RS_AusgeblendeterInhaltWeichtVonDerVorlageAb {
            get {
                return ResourceManager.GetString("RS_AusgeblendeterInhaltWeichtVonDerVorlageAb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgewählte Datenbank ähnelt.
        /// </summary>
        public static string RS_AusgewaehlteDatenbank {
            get {
                return ResourceManager.GetString("RS_AusgewaehlteDatenbank", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgewählte Datensätze in Favoriten ähnelt.
        /// </summary>
        public static string RS_AusgewaehlteDatensaetzeInFavoriten {
            get {
                return ResourceManager.GetString("RS_AusgewaehlteDatensaetzeInFavoriten", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgewählte Vorlage exportieren ähnelt.
        /// </summary>
        public static string RS_AusgewaehlteVorlageExportieren {
            get {
                return ResourceManager.GetString("RS_AusgewaehlteVorlageExportieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgleichsladung ähnelt.
        /// </summary>
        public static string RS_Ausgleichsladung {
            get {
                return ResourceManager.GetString("RS_Ausgleichsladung", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auslastung ähnelt.
        /// </summary>
        public static string RS_Auslastung {
            get {
                return ResourceManager.GetString("RS_Auslastung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auslastung in % ähnelt.
        /// </summary>
        public static string RS_AuslastungInProzent {
            get {
                return ResourceManager.GetString("RS_AuslastungInProzent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auslegung ähnelt.
        /// </summary>
        public static string RS_Auslegung {
            get {
                return ResourceManager.GetString("RS_Auslegung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auslegungsbereich ähnelt.
        /// </summary>
        public static string RS_Auslegungsbereich {
            get {
                return ResourceManager.GetString("RS_Auslegungsbereich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auslegungszeitraum ähnelt.
        /// </summary>
        public static string RS_Auslegungszeitraum {
            get {
                return ResourceManager.GetString("RS_Auslegungszeitraum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aus Leistung und Maßen des Moduls resultierender Wirkungsgrad ähnelt.
        /// </summary>
        public static string RS_AusLeistungUndMaßenDesModulsResultierenderWirkungsgrad {
            get {
                return ResourceManager.GetString("RS_AusLeistungUndMaßenDesModulsResultierenderWirkungsgrad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausrichtung ähnelt.
        /// </summary>
        public static string RS_Ausrichtung {
            get {
                return ResourceManager.GetString("RS_Ausrichtung", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausrichtung Drehachse ähnelt.
        /// </summary>
        public static string rs_Ausrichtung_Drehachse {
            get {
                return ResourceManager.GetString("rs_Ausrichtung_Drehachse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausrichtung der PV-Module: ähnelt.
        /// </summary>
        public static string RS_AusrichtungDerPVModule {
            get {
                return ResourceManager.GetString("RS_AusrichtungDerPVModule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausschneiden ähnelt.
        /// </summary>
        public static string RS_Ausschneiden {
            get {
                return ResourceManager.GetString("RS_Ausschneiden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Außenleuchte ähnelt.
        /// </summary>
        public static string RS_Aussenleuchte {
            get {
                return ResourceManager.GetString("RS_Aussenleuchte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Außentemperatur ähnelt.
        /// </summary>
        public static string RS_Außentemperatur {
            get {
                return ResourceManager.GetString("RS_Außentemperatur", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Außer Betrieb ähnelt.
        /// </summary>
        public static string RS_AusserBetrieb {
            get {
                return ResourceManager.GetString("RS_AusserBetrieb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausstehende Kreditzahlungen ähnelt.
        /// </summary>
        public static string RS_Ausstehende_Kreditzahlungen {
            get {
                return ResourceManager.GetString("RS_Ausstehende_Kreditzahlungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aus Vorlagen auswählen ähnelt.
        /// </summary>
        public static string RS_AusVorlagenAuswaehlen {
            get {
                return ResourceManager.GetString("RS_AusVorlagenAuswaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl ähnelt.
        /// </summary>
        public static string RS_Auswahl {
            get {
                return ResourceManager.GetString("RS_Auswahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl aus Favoritenliste entfernen ähnelt.
        /// </summary>
        public static string RS_AuswahlAusFavoritenlisteEntfernen {
            get {
                return ResourceManager.GetString("RS_AuswahlAusFavoritenlisteEntfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswählen ähnelt.
        /// </summary>
        public static string RS_Auswählen {
            get {
                return ResourceManager.GetString("RS_Auswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl kopieren ähnelt.
        /// </summary>
        public static string RS_AuswahlKopieren {
            get {
                return ResourceManager.GetString("RS_AuswahlKopieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl löschen ähnelt.
        /// </summary>
        public static string RS_AuswahlLoeschen {
            get {
                return ResourceManager.GetString("RS_AuswahlLoeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl nur aus Favoriten ähnelt.
        /// </summary>
        public static string RS_AuswahlNurAusFavoriten {
            get {
                return ResourceManager.GetString("RS_AuswahlNurAusFavoriten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl nur aus Favoriten ähnelt.
        /// </summary>
        public static string RS_AuswahlNurAusFavoriten_Link {
            get {
                return ResourceManager.GetString("RS_AuswahlNurAusFavoriten_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl zur Favoritenliste hinzufügen ähnelt.
        /// </summary>
        public static string RS_AuswahlZurFavoritenlisteHinzufuegen {
            get {
                return ResourceManager.GetString("RS_AuswahlZurFavoritenlisteHinzufuegen", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auszahlungsdauer ähnelt.
        /// </summary>
        public static string RS_Auszahlungsdauer {
            get {
                return ResourceManager.GetString("RS_Auszahlungsdauer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auszahlungsrate ähnelt.
        /// </summary>
        public static string rs_Auszahlungsrate {
            get {
                return ResourceManager.GetString("rs_Auszahlungsrate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Autarkiegrad ähnelt.
        /// </summary>
        public static string RS_Autarkiegrad {
            get {
                return ResourceManager.GetString("RS_Autarkiegrad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Autobatterie ähnelt.
        /// </summary>
        public static string RS_Autobatterie {
            get {
                return ResourceManager.GetString("RS_Autobatterie", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Autoentladung ins Netz ähnelt.
        /// </summary>
        public static string RS_AutoentladungInsNetz {
            get {
                return ResourceManager.GetString("RS_AutoentladungInsNetz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Autoentladung zur Verbrauchsdeckung ähnelt.
        /// </summary>
        public static string RS_AutoentladungZurVerbrauchsdeckung {
            get {
                return ResourceManager.GetString("RS_AutoentladungZurVerbrauchsdeckung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Autoladung ähnelt.
        /// </summary>
        public static string RS_Autoladung {
            get {
                return ResourceManager.GetString("RS_Autoladung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatisch ähnelt.
        /// </summary>
        public static string RS_Automatisch {
            get {
                return ResourceManager.GetString("RS_Automatisch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatisch (Standard) ähnelt.
        /// </summary>
        public static string RS_Automatisch_Standard {
            get {
                return ResourceManager.GetString("RS_Automatisch_Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatisch anzeigen ähnelt.
        /// </summary>
        public static string RS_AutomatischAnzeigen {
            get {
                return ResourceManager.GetString("RS_AutomatischAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatische Phasenumschaltung ähnelt.
        /// </summary>
        public static string RS_AutomatischePhasenUmschaltung {
            get {
                return ResourceManager.GetString("RS_AutomatischePhasenUmschaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatische Updatesüberprüfung, einmal täglich bei Programmstart ähnelt.
        /// </summary>
        public static string RS_AutomatischeUpdatepruefung1xTaeglichBeiProgrammstart {
            get {
                return ResourceManager.GetString("RS_AutomatischeUpdatepruefung1xTaeglichBeiProgrammstart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatische Verschaltung (Standard) ähnelt.
        /// </summary>
        public static string RS_AutomatischeVerschaltung {
            get {
                return ResourceManager.GetString("RS_AutomatischeVerschaltung", resourceCulture);
            }
        }
    }
}
