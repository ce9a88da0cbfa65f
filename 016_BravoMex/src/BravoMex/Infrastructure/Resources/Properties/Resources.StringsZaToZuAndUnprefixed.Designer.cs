namespace BravoMex.Infrastructure.Resources.Properties {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    public partial class Resources {

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zähler ähnelt.
        /// </summary>
        public static string RS_Zaehler {
            get {
                return ResourceManager.GetString("RS_Zaehler", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zählerstand darf nich negativ werden ähnelt.
        /// </summary>
        public static string RS_ZaehlerstandDarfNegativWerden {
            get {
                return ResourceManager.GetString("RS_ZaehlerstandDarfNegativWerden", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zähler (zu WR einfach) ähnelt.
        /// </summary>
        public static string Rs_ZaehlerZuWrEinfach {
            get {
                return ResourceManager.GetString("Rs_ZaehlerZuWrEinfach", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlenformat von Strings in Dateien ähnelt.
        /// </summary>
        public static string RS_ZahlenformatDatei {
            get {
                return ResourceManager.GetString("RS_ZahlenformatDatei", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsübersicht ähnelt.
        /// </summary>
        public static string RS_Zahlungsuebersicht {
            get {
                return ResourceManager.GetString("RS_Zahlungsuebersicht", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die zB. Kinos ähnelt.
        /// </summary>
        public static string RS_zB_Kinos {
            get {
                return ResourceManager.GetString("RS_zB_Kinos", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeichnungsrahmen ähnelt.
        /// </summary>
        public static string RS_Zeichnungsrahmen {
            get {
                return ResourceManager.GetString("RS_Zeichnungsrahmen", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeile hinzufügen ähnelt.
        /// </summary>
        public static string RS_Zeile_hinzufuegen {
            get {
                return ResourceManager.GetString("RS_Zeile_hinzufuegen", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeile löschen ähnelt.
        /// </summary>
        public static string RS_ZeileLoeschen {
            get {
                return ResourceManager.GetString("RS_ZeileLoeschen", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeit ähnelt.
        /// </summary>
        public static string RS_Zeit {
            get {
                return ResourceManager.GetString("RS_Zeit", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeit an der Ladestation ähnelt.
        /// </summary>
        public static string RS_ZeitAnDerLadestation {
            get {
                return ResourceManager.GetString("RS_ZeitAnDerLadestation", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitgesteuertes Entladen ähnelt.
        /// </summary>
        public static string RS_ZeitgesteuertesEntladen {
            get {
                return ResourceManager.GetString("RS_ZeitgesteuertesEntladen", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitgesteuertes Laden ähnelt.
        /// </summary>
        public static string RS_ZeitgesteuertesLaden {
            get {
                return ResourceManager.GetString("RS_ZeitgesteuertesLaden", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitgesteuertes Laden und Entladen ähnelt.
        /// </summary>
        public static string RS_ZeitgesteuertesLadenUndEntladen {
            get {
                return ResourceManager.GetString("RS_ZeitgesteuertesLadenUndEntladen", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die { angegebene Zeit {0} in Jahren} ähnelt.
        /// </summary>
        public static string RS_ZeitInJahren {
            get {
                return ResourceManager.GetString("RS_ZeitInJahren", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitintervall ähnelt.
        /// </summary>
        public static string RS_Zeitintervall {
            get {
                return ResourceManager.GetString("RS_Zeitintervall", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitpunkt ähnelt.
        /// </summary>
        public static string RS_Zeitpunkt {
            get {
                return ResourceManager.GetString("RS_Zeitpunkt", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeiträume müssen min. 1 h dauern ähnelt.
        /// </summary>
        public static string RS_ZeitraeumeMuessenMin1hDauern {
            get {
                return ResourceManager.GetString("RS_ZeitraeumeMuessenMin1hDauern", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeiträume überschneiden sich ähnelt.
        /// </summary>
        public static string RS_ZeitraeumeUeberschneidenSich {
            get {
                return ResourceManager.GetString("RS_ZeitraeumeUeberschneidenSich", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitraum ähnelt.
        /// </summary>
        public static string RS_Zeitraum {
            get {
                return ResourceManager.GetString("RS_Zeitraum", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitreihe ähnelt.
        /// </summary>
        public static string RS_Zeitreihe {
            get {
                return ResourceManager.GetString("RS_Zeitreihe", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitschritt der Simulation ähnelt.
        /// </summary>
        public static string RS_ZeitschrittDerSimulation {
            get {
                return ResourceManager.GetString("RS_ZeitschrittDerSimulation", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitsteuerung ähnelt.
        /// </summary>
        public static string RS_Zeitsteuerung {
            get {
                return ResourceManager.GetString("RS_Zeitsteuerung", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitverschiebung ähnelt.
        /// </summary>
        public static string RS_Zeitverschiebung {
            get {
                return ResourceManager.GetString("RS_Zeitverschiebung", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitversion ähnelt.
        /// </summary>
        public static string RS_Zeitversion {
            get {
                return ResourceManager.GetString("RS_Zeitversion", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitversion 1 ähnelt.
        /// </summary>
        public static string RS_Zeitversion1 {
            get {
                return ResourceManager.GetString("RS_Zeitversion1", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitzone ähnelt.
        /// </summary>
        public static string RS_Zeitzone {
            get {
                return ResourceManager.GetString("RS_Zeitzone", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zellspannung ähnelt.
        /// </summary>
        public static string RS_Zellspannung {
            get {
                return ResourceManager.GetString("RS_Zellspannung", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zellspannung in V ähnelt.
        /// </summary>
        public static string RS_ZellspannungInV {
            get {
                return ResourceManager.GetString("RS_ZellspannungInV", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zellstränge parallel zur kurzen Seite ähnelt.
        /// </summary>
        public static string RS_ZellstraengeParallelZurKurzenSeite {
            get {
                return ResourceManager.GetString("RS_ZellstraengeParallelZurKurzenSeite", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zellstränge senkrecht zur kurzen Seite ähnelt.
        /// </summary>
        public static string RS_ZellstraengeSenkrechtZurKurzenSeite {
            get {
                return ResourceManager.GetString("RS_ZellstraengeSenkrechtZurKurzenSeite", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zelltyp ähnelt.
        /// </summary>
        public static string RS_Zelltyp {
            get {
                return ResourceManager.GetString("RS_Zelltyp", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zins ähnelt.
        /// </summary>
        public static string rs_Zins {
            get {
                return ResourceManager.GetString("rs_Zins", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zonentarif ähnelt.
        /// </summary>
        public static string RS_Zonentarif {
            get {
                return ResourceManager.GetString("RS_Zonentarif", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausschnitt oder Zoom ähnelt.
        /// </summary>
        public static string RS_Zoom {
            get {
                return ResourceManager.GetString("RS_Zoom", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zoomlevel ähnelt.
        /// </summary>
        public static string RS_ZoomLevel {
            get {
                return ResourceManager.GetString("RS_ZoomLevel", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zoomlevel verändern ähnelt.
        /// </summary>
        public static string RS_ZoomlevelVeraendern {
            get {
                return ResourceManager.GetString("RS_ZoomlevelVeraendern", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugeordnete Zertifizierungen ähnelt.
        /// </summary>
        public static string RS_ZugeordneteZertifizierungen {
            get {
                return ResourceManager.GetString("RS_ZugeordneteZertifizierungen", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugriff ähnelt.
        /// </summary>
        public static string RS_Zugriff {
            get {
                return ResourceManager.GetString("RS_Zugriff", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugriff auf alle Datensätze der Online-Datenbank ähnelt.
        /// </summary>
        public static string RS_ZugriffAufAlleDatensaetzeDerOnlineDatenbanken {
            get {
                return ResourceManager.GetString("RS_ZugriffAufAlleDatensaetzeDerOnlineDatenbanken", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugriff auf das Clipboard funktioniert nicht  ähnelt.
        /// </summary>
        public static string RS_ZugriffAufClipboardFunktioniertNicht {
            get {
                return ResourceManager.GetString("RS_ZugriffAufClipboardFunktioniertNicht", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugriff auf selbst erstellte Datensätze ähnelt.
        /// </summary>
        public static string RS_ZugriffAufSelbstErstellteDatensaetze {
            get {
                return ResourceManager.GetString("RS_ZugriffAufSelbstErstellteDatensaetze", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugriff nur auf Datensätze, die vor Ende der Softwarewartung in die Online-Datenbank aufgenommen wurden ähnelt.
        /// </summary>
        public static string RS_ZugriffNurAufDatensaetzeDieVorEndeDerSoftwareWartungInDieOnlineDatenbankAufgenommenWurden {
            get {
                return ResourceManager.GetString("RS_ZugriffNurAufDatensaetzeDieVorEndeDerSoftwareWartungInDieOnlineDatenbankAu" +
                        "fgenommenWurden", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuladung in kg ähnelt.
        /// </summary>
        public static string RS_ZuladungInKg {
            get {
                return ResourceManager.GetString("RS_ZuladungInKg", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuletzt aktualisiert ähnelt.
        /// </summary>
        public static string RS_ZuletztAktualisiert {
            get {
                return ResourceManager.GetString("RS_ZuletztAktualisiert", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuletzt bearbeitet ähnelt.
        /// </summary>
        public static string RS_ZuletztBearbeitet {
            get {
                return ResourceManager.GetString("RS_ZuletztBearbeitet", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zum Online-Shop ähnelt.
        /// </summary>
        public static string RS_ZumOnlineShop {
            get {
                return ResourceManager.GetString("RS_ZumOnlineShop", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuordnung Tarifzeitendefinitionen ähnelt.
        /// </summary>
        public static string RS_ZuordnungTarifzeitendefinitionen {
            get {
                return ResourceManager.GetString("RS_ZuordnungTarifzeitendefinitionen", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zur Präsentation hinzufügen ähnelt.
        /// </summary>
        public static string RS_ZurPraesentationHinzufuegen {
            get {
                return ResourceManager.GetString("RS_ZurPraesentationHinzufuegen", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zurücksetzen ähnelt.
        /// </summary>
        public static string RS_Zurücksetzen {
            get {
                return ResourceManager.GetString("RS_Zurücksetzen", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zurück ähnelt.
        /// </summary>
        public static string RS_Zurueck {
            get {
                return ResourceManager.GetString("RS_Zurueck", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zurück  ähnelt.
        /// </summary>
        public static string RS_ZurueckMitShortCut {
            get {
                return ResourceManager.GetString("RS_ZurueckMitShortCut", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zurücksetzen aller Programmoptionen ähnelt.
        /// </summary>
        public static string RS_ZuruecksetzenAllerProgrammoptionen {
            get {
                return ResourceManager.GetString("RS_ZuruecksetzenAllerProgrammoptionen", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zurücksetzen der Datenbanken ähnelt.
        /// </summary>
        public static string RS_ZuruecksetzenDerDatenbanken {
            get {
                return ResourceManager.GetString("RS_ZuruecksetzenDerDatenbanken", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusammenfassen der Stränge mit ähnelt.
        /// </summary>
        public static string RS_ZusammenfassenDerStraengeMit {
            get {
                return ResourceManager.GetString("RS_ZusammenfassenDerStraengeMit", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusammenschaltung der MPP ist möglich ähnelt.
        /// </summary>
        public static string RS_ZusammenschaltenMPPisMoeglich {
            get {
                return ResourceManager.GetString("RS_ZusammenschaltenMPPisMoeglich", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusammenstellen der Wechselrichter aus der Datenbank ähnelt.
        /// </summary>
        public static string RS_ZusammenstellenDerWechselrichterAusDerDatenbank {
            get {
                return ResourceManager.GetString("RS_ZusammenstellenDerWechselrichterAusDerDatenbank", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusatzgenerator ähnelt.
        /// </summary>
        public static string RS_Zusatzgenerator {
            get {
                return ResourceManager.GetString("RS_Zusatzgenerator", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusatzgeneratoren ähnelt.
        /// </summary>
        public static string RS_Zusatzgeneratoren {
            get {
                return ResourceManager.GetString("RS_Zusatzgeneratoren", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusatzgenerator Energie ähnelt.
        /// </summary>
        public static string RS_ZusatzgeneratorEnergie {
            get {
                return ResourceManager.GetString("RS_ZusatzgeneratorEnergie", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusatzgenerator Leistung ähnelt.
        /// </summary>
        public static string RS_ZusatzgeneratorLeistung {
            get {
                return ResourceManager.GetString("RS_ZusatzgeneratorLeistung", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zu speichernder Datensatz ähnelt.
        /// </summary>
        public static string RS_ZuSpeichernderDatensatz {
            get {
                return ResourceManager.GetString("RS_ZuSpeichernderDatensatz", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zu vergleichende Projekte ähnelt.
        /// </summary>
        public static string RS_ZuVergleichendeProjekte {
            get {
                return ResourceManager.GetString("RS_ZuVergleichendeProjekte", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zu WR einfach ähnelt.
        /// </summary>
        public static string RS_ZuWrEinfach {
            get {
                return ResourceManager.GetString("RS_ZuWrEinfach", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zweileiter ähnelt.
        /// </summary>
        public static string RS_ZweiLeiter {
            get {
                return ResourceManager.GetString("RS_ZweiLeiter", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zwei Monitore (Scaling unklar) ähnelt.
        /// </summary>
        public static string RS_ZweiMonitoreScalingUnklar {
            get {
                return ResourceManager.GetString("RS_ZweiMonitoreScalingUnklar", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zweirichtungszähler mit integrierter dynamischer Einspeiseabregelung nach IEDS ähnelt.
        /// </summary>
        public static string RS_ZweirichtungszaehlerMitIntegrierterDynamischerEinspeiseabregelung {
            get {
                return ResourceManager.GetString("RS_ZweirichtungszaehlerMitIntegrierterDynamischerEinspeiseabregelung", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zweirichtungszähler ähnelt.
        /// </summary>
        public static string RS_Zweirichtungszähler {
            get {
                return ResourceManager.GetString("RS_Zweirichtungszähler", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zwischen einer Phase und dem Neutralleiter ähnelt.
        /// </summary>
        public static string RS_ZwischenEinerPhaseUndDemNeutralleiter {
            get {
                return ResourceManager.GetString("RS_ZwischenEinerPhaseUndDemNeutralleiter", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zyklenbelastung ähnelt.
        /// </summary>
        public static string RS_Zyklenbelastung {
            get {
                return ResourceManager.GetString("RS_Zyklenbelastung", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zyklus ähnelt.
        /// </summary>
        public static string RS_Zyklus {
            get {
                return ResourceManager.GetString("RS_Zyklus", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zyklus in d ähnelt.
        /// </summary>
        public static string RS_ZyklusInD {
            get {
                return ResourceManager.GetString("RS_ZyklusInD", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenverbrauchsanteil ähnelt.
        /// </summary>
        public static string RSEigenverbrauchsanteil {
            get {
                return ResourceManager.GetString("RSEigenverbrauchsanteil", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gesamt-Anlage ähnelt.
        /// </summary>
        public static string RSGesamtAnlage {
            get {
                return ResourceManager.GetString("RSGesamtAnlage", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Berechnung nicht möglich ähnelt.
        /// </summary>
        public static string RSKeineBerechnungMoeglich {
            get {
                return ResourceManager.GetString("RSKeineBerechnungMoeglich", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine oder alle MPP zusammengeschaltet ähnelt.
        /// </summary>
        public static string RSkeineOderAlleMPPzusmmengeschaltet {
            get {
                return ResourceManager.GetString("RSkeineOderAlleMPPzusmmengeschaltet", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusammenschaltung der MPP ist nicht möglich ähnelt.
        /// </summary>
        public static string RSl_ZusammenschaltenMPPnichtMoeglich {
            get {
                return ResourceManager.GetString("RSl_ZusammenschaltenMPPnichtMoeglich", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte speichern Sie Ihre Eingaben, andernfalls gehen diese verloren ähnelt.
        /// </summary>
        public static string RSNochmalSpeichern {
            get {
                return ResourceManager.GetString("RSNochmalSpeichern", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl der Datensätze stimmt nicht ähnelt.
        /// </summary>
        public static string RSt_AnzahlDatensaetzeFalsch {
            get {
                return ResourceManager.GetString("RSt_AnzahlDatensaetzeFalsch", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgabedatum ähnelt.
        /// </summary>
        public static string RSt_Ausgabedatum {
            get {
                return ResourceManager.GetString("RSt_Ausgabedatum", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sollen Ihre Änderungen gespeichert werden? ähnelt.
        /// </summary>
        public static string SollenIhreAenderungenGespeichertWerden {
            get {
                return ResourceManager.GetString("SollenIhreAenderungenGespeichertWerden", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klicken Sie hier, um über diese Spalte laut zu sortieren oder zu gruppieren.  Ziehen Sie die Spaltenkopfzeile welcher auch immer jene Spalten gruppiert, um eine Sortierung, anzuzeigen.
        /// ähnelt.
        /// </summary>
        public static string Spaltenauswahl {
            get {
                return ResourceManager.GetString("Spaltenauswahl", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die maximal zulässige Differenz der Anzahl Leistungsoptimierer zwischen dem kürzesten und längsten Strang am selben Wechselrichter von {0} ist überschritten. ähnelt.
        /// </summary>
        public static string ValidationMPPListZalbeRa_ErrorStrings_Die_maximal_zulässige_Differenz_der_Anzahl_Leistungsoptimierer_zwischen_dem_kürzesten_und_längsten_Strang_am_selben_Wechselrichter_von__0__ist_überschritten {
            get {
                return ResourceManager.GetString("ValidationMPPListZalbeRa_ErrorStrings_Die_maximal_zulässige_Differenz_der_Anzah" +
                        "l_Leistungsoptimierer_zwischen_dem_kürzesten_und_längsten_Strang_am_selben_Wechse" +
                        "lrichter_von__0__ist_überschritten", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie die Auswahl löschen? ähnelt.
        /// </summary>
        public static string WollenSieDieAuswahlLoeschen {
            get {
                return ResourceManager.GetString("WollenSieDieAuswahlLoeschen", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die $X$-Tarifzeiten ähnelt.
        /// </summary>
        public static string X_Tarifzeiten {
            get {
                return ResourceManager.GetString("X_Tarifzeiten", resourceCulture);
            }
        }
    }
}
