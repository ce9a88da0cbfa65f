namespace BravoMex.Infrastructure.Resources.Properties {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class Resources {

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die verwendete_Gutschrift ähnelt.
        /// </summary>
        public static string RS_verwendete_Gutschrift {
            get {
                return ResourceManager.GetString("RS_verwendete_Gutschrift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die verwendeteSimulationsModelle ähnelt.
        /// </summary>
        public static string RS_VerwendeteSimulationsModelle {
            get {
                return ResourceManager.GetString("RS_VerwendeteSimulationsModelle", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VerzeichnisKannNichtErstelltWerden ähnelt.
        /// </summary>
        public static string RS_VerzeichnisKannNichtErstelltWerden {
            get {
                return ResourceManager.GetString("RS_VerzeichnisKannNichtErstelltWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VideoAuswahl ähnelt.
        /// </summary>
        public static string RS_VideoAuswahl {
            get {
                return ResourceManager.GetString("RS_VideoAuswahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die viertelJaehrlich ähnelt.
        /// </summary>
        public static string RS_vierteljaehrlich {
            get {
                return ResourceManager.GetString("RS_vierteljaehrlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ViewFactor ähnelt.
        /// </summary>
        public static string RS_ViewFactor {
            get {
                return ResourceManager.GetString("RS_ViewFactor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VocReduction ähnelt.
        /// </summary>
        public static string RS_VocReduction {
            get {
                return ResourceManager.GetString("RS_VocReduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VocReductionInProzent ähnelt.
        /// </summary>
        public static string RS_VocReductionInProzent {
            get {
                return ResourceManager.GetString("RS_VocReductionInProzent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Volleinspeisung ähnelt.
        /// </summary>
        public static string RS_Volleinspeisung {
            get {
                return ResourceManager.GetString("RS_Volleinspeisung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vollladung ähnelt.
        /// </summary>
        public static string RS_Vollladung {
            get {
                return ResourceManager.GetString("RS_Vollladung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Volumen ähnelt.
        /// </summary>
        public static string RS_Volumen {
            get {
                return ResourceManager.GetString("RS_Volumen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VomBundesamtfuerKartographieUndGeodaesieAufOpenDataBasis ähnelt.
        /// </summary>
        public static string RS_VomBundesamtFuerKartographieUndGeodaesie {
            get {
                return ResourceManager.GetString("RS_VomBundesamtFuerKartographieUndGeodaesie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von ähnelt.
        /// </summary>
        public static string RS_Von {
            get {
                return ResourceManager.GetString("RS_Von", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von_ZeitlicherAusgangspunkt ähnelt.
        /// </summary>
        public static string RS_Von_ZeitlicherAusgangspunkt {
            get {
                return ResourceManager.GetString("RS_Von_ZeitlicherAusgangspunkt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VonGAKZuStrang ähnelt.
        /// </summary>
        public static string RS_VonGAKzuStrang {
            get {
                return ResourceManager.GetString("RS_VonGAKzuStrang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VonPVGISLaden ähnelt.
        /// </summary>
        public static string RS_VonPVGISLaden {
            get {
                return ResourceManager.GetString("RS_VonPVGISLaden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VonSeite ähnelt.
        /// </summary>
        public static string RS_VonSeite {
            get {
                return ResourceManager.GetString("RS_VonSeite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VonWRzuGAK ähnelt.
        /// </summary>
        public static string RS_VonWRzuGAK {
            get {
                return ResourceManager.GetString("RS_VonWRzuGAK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VonWRzuStrang ähnelt.
        /// </summary>
        public static string RS_VonWRzuStrang {
            get {
                return ResourceManager.GetString("RS_VonWRzuStrang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VonWRzuTStecker ähnelt.
        /// </summary>
        public static string RS_VonWRzuTStecker {
            get {
                return ResourceManager.GetString("RS_VonWRzuTStecker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VorgegebeneSperrzeiten ähnelt.
        /// </summary>
        public static string RS_VorgegebeneSperrzeiten {
            get {
                return ResourceManager.GetString("RS_VorgegebeneSperrzeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die vorhanden ähnelt.
        /// </summary>
        public static string RS_vorhanden {
            get {
                return ResourceManager.GetString("RS_vorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage ähnelt.
        /// </summary>
        public static string RS_Vorlage {
            get {
                return ResourceManager.GetString("RS_Vorlage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage aus Datei importieren ähnelt.
        /// </summary>
        public static string RS_VorlageAusDateiImportieren {
            get {
                return ResourceManager.GetString("RS_VorlageAusDateiImportieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage exportieren ähnelt.
        /// </summary>
        public static string RS_VorlageExportieren {
            get {
                return ResourceManager.GetString("RS_VorlageExportieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage löschen ähnelt.
        /// </summary>
        public static string RS_VorlageLoeschen {
            get {
                return ResourceManager.GetString("RS_VorlageLoeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage mit Projekteinstellung überschreiben ähnelt.
        /// </summary>
        public static string RS_VorlageMitProjekteinstellungUeberschreiben {
            get {
                return ResourceManager.GetString("RS_VorlageMitProjekteinstellungUeberschreiben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage speichern ähnelt.
        /// </summary>
        public static string RS_VorlageSpeichern {
            get {
                return ResourceManager.GetString("RS_VorlageSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage umbenennen ähnelt.
        /// </summary>
        public static string RS_VorlageUmbenennen {
            get {
                return ResourceManager.GetString("RS_VorlageUmbenennen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellungen der &amp;Vorlage ins Projekt übernehmen ähnelt.
        /// </summary>
        public static string RS_VorlageWiederherstellen_EinstellungenDerVorlageInsProjektUebernehmen {
            get {
                return ResourceManager.GetString("RS_VorlageWiederherstellen_EinstellungenDerVorlageInsProjektUebernehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorschau ähnelt.
        /// </summary>
        public static string RS_Vorschau {
            get {
                return ResourceManager.GetString("RS_Vorschau", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorschau automatisch anzeigen ähnelt.
        /// </summary>
        public static string RS_VorschauAutomatischAnzeigen {
            get {
                return ResourceManager.GetString("RS_VorschauAutomatischAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorschau wird erstellt ähnelt.
        /// </summary>
        public static string RS_VorschauWirdErstellt {
            get {
                return ResourceManager.GetString("RS_VorschauWirdErstellt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie aus. ähnelt.
        /// </summary>
        public static string RS_WaehlenSieAus_Sprachen {
            get {
                return ResourceManager.GetString("RS_WaehlenSieAus_Sprachen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie das neue Verzeichnis aus. ähnelt.
        /// </summary>
        public static string RS_WaehlenSieDasNeueVerzeichnisAus {
            get {
                return ResourceManager.GetString("RS_WaehlenSieDasNeueVerzeichnisAus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie die Datensätze aus die in die Online Datenbanken importiert werden sollen. ähnelt.
        /// </summary>
        public static string RS_WaehlenSieDieDatensaetzeAusDieInDieOnlineDatenbankenImportiertWerdenSollen {
            get {
                return ResourceManager.GetString("RS_WaehlenSieDieDatensaetzeAusDieInDieOnlineDatenbankenImportiertWerdenSollen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie die Version der Datensätze aus die Sie im Projekt verwenden möchten. ähnelt.
        /// </summary>
        public static string RS_WaehlenSieDieVersionDerDatensaetzeAusDieSieImProjektVerwendenMoechten {
            get {
                return ResourceManager.GetString("RS_WaehlenSieDieVersionDerDatensaetzeAusDieSieImProjektVerwendenMoechten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Währung ähnelt.
        /// </summary>
        public static string RS_Waehrung {
            get {
                return ResourceManager.GetString("RS_Waehrung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmeabnehmer ähnelt.
        /// </summary>
        public static string RS_Waermeabnehmer {
            get {
                return ResourceManager.GetString("RS_Waermeabnehmer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmebedarf Gesamt ähnelt.
        /// </summary>
        public static string RS_Waermebedarf_Gesamt {
            get {
                return ResourceManager.GetString("RS_Waermebedarf_Gesamt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WärmedeckungKesselIst ähnelt.
        /// </summary>
        public static string RS_WaermedeckungKesselIst {
            get {
                return ResourceManager.GetString("RS_WaermedeckungKesselIst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WärmedeckungKesselSoll ähnelt.
        /// </summary>
        public static string RS_WaermedeckungKesselSoll {
            get {
                return ResourceManager.GetString("RS_WaermedeckungKesselSoll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Deckung durch Wärmepumpe ähnelt.
        /// </summary>
        public static string RS_WaermedeckungWaermepumpe {
            get {
                return ResourceManager.GetString("RS_WaermedeckungWaermepumpe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmeerzeuger ähnelt.
        /// </summary>
        public static string RS_Waermeerzeuger {
            get {
                return ResourceManager.GetString("RS_Waermeerzeuger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Wärmepumpe hat aufgrund der besonderen Nähe zum Energieversorger einen eigenen Tarif. ähnelt.
        /// </summary>
        public static string RS_WaermepumpeHatEigenenTarif {
            get {
                return ResourceManager.GetString("RS_WaermepumpeHatEigenenTarif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarenhausMitRLTAnlage ähnelt.
        /// </summary>
        public static string RS_WarenhausMitRLTAnlage {
            get {
                return ResourceManager.GetString("RS_WarenhausMitRLTAnlage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmepumpe ähnelt.
        /// </summary>
        public static string RS_Wärmepumpe {
            get {
                return ResourceManager.GetString("RS_Wärmepumpe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmepumpenanlage mit Heizungsbetrieb Luft-Wasser ähnelt.
        /// </summary>
        public static string RS_WärmepumpenanlageMitHeizung_Luft_Wasser {
            get {
                return ResourceManager.GetString("RS_WärmepumpenanlageMitHeizung_Luft_Wasser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmepumpenanlage mit Heizungsbetrieb SoleWasser (Erdwärmekollektor) ähnelt.
        /// </summary>
        public static string RS_WärmepumpenanlageMitHeizung_Sole_Wasser_Erdwärmekollektor {
            get {
                return ResourceManager.GetString("RS_WärmepumpenanlageMitHeizung_Sole_Wasser_Erdwärmekollektor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmepumpenanlage mit Heizungsbetrieb SoleWasser (Erdwärmesonde) ähnelt.
        /// </summary>
        public static string RS_WärmepumpenanlageMitHeizung_Sole_Wasser_Erdwärmesonde {
            get {
                return ResourceManager.GetString("RS_WärmepumpenanlageMitHeizung_Sole_Wasser_Erdwärmesonde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmepumpenanlage mit Heizungsbetrieb Wasser-Wasser ähnelt.
        /// </summary>
        public static string RS_WärmepumpenanlageMitHeizung_Wasser_Wasser {
            get {
                return ResourceManager.GetString("RS_WärmepumpenanlageMitHeizung_Wasser_Wasser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WärmepumpenanlageMmitHeizungUndTrinkwarmwasser_Wasser-Wasser ähnelt.
        /// </summary>
        public static string RS_WärmepumpenanlageMmitHeizungUndTrinkwarmwasser_Wasser_Wasser {
            get {
                return ResourceManager.GetString("RS_WärmepumpenanlageMmitHeizungUndTrinkwarmwasser_Wasser_Wasser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warmwasser ähnelt.
        /// </summary>
        public static string RS_Warmwasser {
            get {
                return ResourceManager.GetString("RS_Warmwasser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warmwasserbedarf ähnelt.
        /// </summary>
        public static string RS_Warmwasserbedarf {
            get {
                return ResourceManager.GetString("RS_Warmwasserbedarf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarmwasserProfil1StundeamTag ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_1StundeamTag {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_1StundeamTag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarmwasserProfilBehoerde ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_Behoerde {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_Behoerde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarmwasserProfilBuerogebaeude ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_Buerogebaeude {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_Buerogebaeude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warmwasserprofil-EinfamilienhausAbendspitze ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_EinfamilienhausAbendspitze {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_EinfamilienhausAbendspitze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarmwasserProfil_EinfamilienhausMorgenspitze ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_EinfamilienhausMorgenspitze {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_EinfamilienhausMorgenspitze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarmwasserProfilEinzelhandelsgeschaeft ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_Einzelhandelsgeschaeft {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_Einzelhandelsgeschaeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarmwasserProfil_Ganzjahrescamping ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_Ganzjahrescamping {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_Ganzjahrescamping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarmwasserProfil_Hallenbad ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_Hallenbad {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_Hallenbad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarmwasserProfilHotel ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_Hotel {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_Hotel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarmwasserProfil_Jugendherberge ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_Jugendherberge {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_Jugendherberge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarmwasserprofilKesselzusatzwasser ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_Kesselzusatzwasser {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_Kesselzusatzwasser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarmwasserProfilKonstanterLastgang ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_KonstanterLastgang {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_KonstanterLastgang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarmwassergeprofilKrankenhaus ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_Krankenhaus {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_Krankenhaus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarmwasserProfilMehrfamilienhaus ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_Mehrfamilienhaus {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_Mehrfamilienhaus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarmwasserProfilMehrfamilienhausVDI6002 ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_MehrfamilienhausVDI6002 {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_MehrfamilienhausVDI6002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarmwasserProfilSeniorenwohnheim ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_Seniorenwohnheim {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_Seniorenwohnheim", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarmwasserProfil_Sommercamping ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_Sommercamping {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_Sommercamping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarmwasserProfilStudentenheimMitMensa ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_StudentenheimMitMensa {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_StudentenheimMitMensa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarmwasserProfilStudentenheimOhneMensa ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_StudentenheimOhneMensa {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_StudentenheimOhneMensa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarmwasserprofilVerbrauchNurNachts ähnelt.
        /// </summary>
        public static string RS_WarmwasserProfil_VerbrauchNurNachts {
            get {
                return ResourceManager.GetString("RS_WarmwasserProfil_VerbrauchNurNachts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warmwasser- und Heizungsbetrieb ähnelt.
        /// </summary>
        public static string RS_WarmwasserUndHeizung {
            get {
                return ResourceManager.GetString("RS_WarmwasserUndHeizung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbindung zum Tarifserver nicht möglich ähnelt.
        /// </summary>
        public static string RS_WarnIfTariffIsCorupt {
            get {
                return ResourceManager.GetString("RS_WarnIfTariffIsCorupt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warnung ähnelt.
        /// </summary>
        public static string RS_Warnung {
            get {
                return ResourceManager.GetString("RS_Warnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WarnungUnverschalteteModule ähnelt.
        /// </summary>
        public static string RS_Warnung_unverschaltete_Module {
            get {
                return ResourceManager.GetString("RS_Warnung_unverschaltete_Module", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie haben Warnungen, dass einige der Simulationsergebnisse unrealistisch sind. Auf der letzten Seite erhalten Sie eine Liste der Probleme. ähnelt.
        /// </summary>
        public static string RS_WarnungenZurSimulation {
            get {
                return ResourceManager.GetString("RS_WarnungenZurSimulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warnung_NichtGeladeneDatensaetze ähnelt.
        /// </summary>
        public static string RS_WarnungNichtGeladeneDatensaetze {
            get {
                return ResourceManager.GetString("RS_WarnungNichtGeladeneDatensaetze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wartung ähnelt.
        /// </summary>
        public static string RS_Wartung {
            get {
                return ResourceManager.GetString("RS_Wartung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wartungsinformationen ähnelt.
        /// </summary>
        public static string RS_Wartungsinformationen {
            get {
                return ResourceManager.GetString("RS_Wartungsinformationen", resourceCulture);
            }
        }


	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Waschmaschine30 ähnelt.
	/// </summary>
	public static string RS_Waschmaschine30  {
		get {
				return ResourceManager.GetString("RS_Waschmaschine30", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Waschmaschine40 ähnelt.
	/// </summary>
	public static string RS_Waschmaschine40  {
		get {
				return ResourceManager.GetString("RS_Waschmaschine40", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Waschmaschine60 ähnelt.
	/// </summary>
	public static string RS_Waschmaschine60  {
		get {
				return ResourceManager.GetString("RS_Waschmaschine60", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Waschmaschine90 ähnelt.
	/// </summary>
	public static string RS_Waschmaschine90  {
		get {
				return ResourceManager.GetString("RS_Waschmaschine90", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die WaschmaschineWarmwasseranschluss ähnelt.
	/// </summary>
	public static string RS_WaschmaschineWarmwasseranschluss  {
		get {
				return ResourceManager.GetString("RS_WaschmaschineWarmwasseranschluss", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Neu in dieser Version ... ähnelt.
	/// </summary>
	public static string RS_WasIstNeuInDieserVersion  {
		get {
				return ResourceManager.GetString("RS_WasIstNeuInDieserVersion", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wasserkocher ähnelt.
	/// </summary>
	public static string RS_Wasserkocher  {
		get {
				return ResourceManager.GetString("RS_Wasserkocher", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Website ähnelt.
	/// </summary>
	public static string RS_Website  {
		get {
				return ResourceManager.GetString("RS_Website", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Geosuch-Anbieter wechseln ähnelt.
	/// </summary>
	public static string RS_WechselGeoSuchAnbieter  {
		get {
				return ResourceManager.GetString("RS_WechselGeoSuchAnbieter", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wechselr ähnelt.
	/// </summary>
	public static string RS_Wechselr  {
		get {
				return ResourceManager.GetString("RS_Wechselr", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wechselrichter ähnelt.
	/// </summary>
	public static string RS_Wechselrichter  {
		get {
				return ResourceManager.GetString("RS_Wechselrichter", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wechselrichter anzeigen ähnelt.
	/// </summary>
	public static string RS_Wechselrichter_anzeigen  {
		get {
				return ResourceManager.GetString("RS_Wechselrichter_anzeigen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wechselrichter auswählen ähnelt.
	/// </summary>
	public static string RS_Wechselrichter_auswählen  {
		get {
				return ResourceManager.GetString("RS_Wechselrichter_auswählen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wechselrichter duplizieren ähnelt.
	/// </summary>
	public static string RS_Wechselrichter_duplizieren  {
		get {
				return ResourceManager.GetString("RS_Wechselrichter_duplizieren", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wechselrichter loeschen ähnelt.
	/// </summary>
	public static string RS_Wechselrichter_loeschen  {
		get {
				return ResourceManager.GetString("RS_Wechselrichter_loeschen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wechselrichteranzahl ähnelt.
	/// </summary>
	public static string RS_Wechselrichteranzahl  {
		get {
				return ResourceManager.GetString("RS_Wechselrichteranzahl", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die WechselrichterAuswahlFuerAutomatischeVerschaltung ähnelt.
	/// </summary>
	public static string RS_WechselrichterAuswahlFuerAutomatischeVerschaltung  {
		get {
				return ResourceManager.GetString("RS_WechselrichterAuswahlFuerAutomatischeVerschaltung", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wechselrichter für alle übernehmen ähnelt.
	/// </summary>
	public static string RS_WechselrichterFuerAlleUebernehmen  {
		get {
				return ResourceManager.GetString("RS_WechselrichterFuerAlleUebernehmen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wechselrichter Gesamt ähnelt.
	/// </summary>
	public static string RS_WechselrichterGesamt  {
		get {
				return ResourceManager.GetString("RS_WechselrichterGesamt", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wechselrichtermodell ähnelt.
	/// </summary>
	public static string RS_Wechselrichtermodell  {
		get {
				return ResourceManager.GetString("RS_Wechselrichtermodell", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Solarinverter (1500 Watt Direkt-Einspeisung) im Projekt anzeigen ähnelt.
	/// </summary>
	public static string RS_WechselrichterNurAusFavoritenAuwählen_Link  {
		get {
				return ResourceManager.GetString("RS_WechselrichterNurAusFavoritenAuwählen_Link", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die WechselrichterPlural ähnelt.
	/// </summary>
	public static string RS_WechselrichterPlural  {
		get {
				return ResourceManager.GetString("RS_WechselrichterPlural", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wechselrichterverschaltung ähnelt.
	/// </summary>
	public static string RS_Wechselrichterverschaltung  {
		get {
				return ResourceManager.GetString("RS_Wechselrichterverschaltung", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die WechselrichterverschaltungBerechnen ähnelt.
	/// </summary>
	public static string RS_WechselrichterverschaltungBerechnen  {
		get {
				return ResourceManager.GetString("RS_WechselrichterverschaltungBerechnen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die weiß ähnelt.
	/// </summary>
	public static string RS_Weiss  {
		get {
				return ResourceManager.GetString("RS_Weiss", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die weißmatt ähnelt.
	/// </summary>
	public static string RS_Weissmatt  {
		get {
				return ResourceManager.GetString("RS_Weissmatt", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die weiter ähnelt.
	/// </summary>
	public static string RS_Weiter  {
		get {
				return ResourceManager.GetString("RS_Weiter", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Weitere Verschaltungsmöglichkeiten ähnelt.
	/// </summary>
	public static string RS_Weitere_Verschaltungen  {
		get {
				return ResourceManager.GetString("RS_Weitere_Verschaltungen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Weitere Bilder ähnelt.
	/// </summary>
	public static string RS_WeitereBilder  {
		get {
				return ResourceManager.GetString("RS_WeitereBilder", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die weitere Informationen ähnelt.
	/// </summary>
	public static string RS_WeitereInformationen  {
		get {
				return ResourceManager.GetString("RS_WeitereInformationen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Weitere Informationen erhalten Sie in der PV*SOL-Hilfe ähnelt.
	/// </summary>
	public static string RS_WeitereInformationenErhaltenSieInDerPVSOLHilfe  {
		get {
				return ResourceManager.GetString("RS_WeitereInformationenErhaltenSieInDerPVSOLHilfe", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Weitere Informationen zu den Online-Datenbanken erhalten Sie in der PV*SOL-Hilfe. ähnelt.
	/// </summary>
	public static string RS_WeitereInformationenZuDenOnlineDatenbankenErhaltenSieInDerPVSOLHilfe  {
		get {
				return ResourceManager.GetString("RS_WeitereInformationenZuDenOnlineDatenbankenErhaltenSieInDerPVSOLHilfe", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die weitere Internet-Services ähnelt.
	/// </summary>
	public static string RS_WeitereInternetServices  {
		get {
				return ResourceManager.GetString("RS_WeitereInternetServices", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Weitere Optionen ähnelt.
	/// </summary>
	public static string RS_WeitereOptionen  {
		get {
				return ResourceManager.GetString("RS_WeitereOptionen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Weitere Parameter ähnelt.
	/// </summary>
	public static string RS_WeitereParameter  {
		get {
				return ResourceManager.GetString("RS_WeitereParameter", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Weiteres ähnelt.
	/// </summary>
	public static string RS_Weiteres  {
		get {
				return ResourceManager.GetString("RS_Weiteres", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die WeiteresBild ähnelt.
	/// </summary>
	public static string RS_WeiteresBild  {
		get {
				return ResourceManager.GetString("RS_WeiteresBild", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die WeiterMitShortCut ähnelt.
	/// </summary>
	public static string RS_WeiterMitShortCut  {
		get {
				return ResourceManager.GetString("RS_WeiterMitShortCut", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wenn der Wert Minus Eins ist wird der Ausgangsstrom verwendet ähnelt.
	/// </summary>
	public static string RS_WennDerWertMinusEinsIstWirdDerAusgangsstromVerwendet  {
		get {
				return ResourceManager.GetString("RS_WennDerWertMinusEinsIstWirdDerAusgangsstromVerwendet", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wenn der Wert Minus Eins ist wird die Ausgangsspannung verwendet ähnelt.
	/// </summary>
	public static string RS_WennDerWertMinusEinsIstWirdDieAusgangsspannungVerwendet  {
		get {
				return ResourceManager.GetString("RS_WennDerWertMinusEinsIstWirdDieAusgangsspannungVerwendet", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wenn Sie den Einbauort ändern dann werden alle ungültigen Schaltzeichen gelöscht ähnelt.
	/// </summary>
	public static string RS_WennSieDenEinbauortAendernDannWerdenAlleUngueltigenSchaltzeichenGeloescht  {
		get {
				return ResourceManager.GetString("RS_WennSieDenEinbauortAendernDannWerdenAlleUngueltigenSchaltzeichenGeloescht", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wenn Sie die Benutzer-ID löschen, haben Sie danach keinen Zugriff mehr auf Datensätze, die mit dieser Benutzer-ID erstellt wurden. ähnelt.
	/// </summary>
	public static string RS_WennSieDieBenutzerIDLoeschen_habenSieKeinenZugriffMehrAufDatensaetzeDieMitDieserBenutzerIDErstelltWurden  {
		get {
				return ResourceManager.GetString("RS_WennSieDieBenutzerIDLoeschen_habenSieKeinenZugriffMehrAufDatensaetzeDieMitDieserBenutzerI" +
						"DErstelltWurden", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wenn Sie nicht speichern wird das aktuelle Projekt verworfen ähnelt.
	/// </summary>
	public static string RS_WennSieNichtSpeichernWirdDasAktuelleProjektVerworfen  {
		get {
				return ResourceManager.GetString("RS_WennSieNichtSpeichernWirdDasAktuelleProjektVerworfen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Werktag ähnelt.
	/// </summary>
	public static string RS_Werktag  {
		get {
				return ResourceManager.GetString("RS_Werktag", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wert ähnelt.
	/// </summary>
	public static string RS_Wert  {
		get {
				return ResourceManager.GetString("RS_Wert", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die WertDerSchieflast ähnelt.
	/// </summary>
	public static string RS_WertDerSchieflast  {
		get {
				return ResourceManager.GetString("RS_WertDerSchieflast", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Werte ähnelt.
	/// </summary>
	public static string RS_Werte  {
		get {
				return ResourceManager.GetString("RS_Werte", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Werte in % ähnelt.
	/// </summary>
	public static string RS_Werte_in_X  {
		get {
				return ResourceManager.GetString("RS_Werte_in_X", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Werte einfügen ähnelt.
	/// </summary>
	public static string RS_WerteEinfügen  {
		get {
				return ResourceManager.GetString("RS_WerteEinfügen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Werte für alle MPP-Tracker übernehmen ähnelt.
	/// </summary>
	public static string RS_WerteFuerAlleMppTrackerUebernehmen  {
		get {
				return ResourceManager.GetString("RS_WerteFuerAlleMppTrackerUebernehmen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Werte für alle Tage übernehmen ähnelt.
	/// </summary>
	public static string RS_WerteFürAlleTageÜbernehmen  {
		get {
				return ResourceManager.GetString("RS_WerteFürAlleTageÜbernehmen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Werte kopieren ähnelt.
	/// </summary>
	public static string RS_WerteKopieren  {
		get {
				return ResourceManager.GetString("RS_WerteKopieren", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Werte prüfen ähnelt.
	/// </summary>
	public static string RS_WertePruefen  {
		get {
				return ResourceManager.GetString("RS_WertePruefen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wert für „X“ muss zwischen „Y“ und „Z“ liegen ähnelt.
	/// </summary>
	public static string RS_WertFuerXMussZwischenYUndZLiegen  {
		get {
				return ResourceManager.GetString("RS_WertFuerXMussZwischenYUndZLiegen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wert in % ähnelt.
	/// </summary>
	public static string RS_WertInProzent  {
		get {
				return ResourceManager.GetString("RS_WertInProzent", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wert muss größer als Null sein. ähnelt.
	/// </summary>
	public static string RS_WertMussGroesserSein  {
		get {
				return ResourceManager.GetString("RS_WertMussGroesserSein", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die West ähnelt.
	/// </summary>
	public static string RS_West  {
		get {
				return ResourceManager.GetString("RS_West", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Westen ähnelt.
	/// </summary>
	public static string RS_Westen  {
		get {
				return ResourceManager.GetString("RS_Westen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die W ähnelt.
	/// </summary>
	public static string RS_WestenKurz  {
		get {
				return ResourceManager.GetString("RS_WestenKurz", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wiederhergestellte Autosave-Dateien vorhanden ähnelt.
	/// </summary>
	public static string RS_WiederhergestellteAutosaveDateienVorhanden  {
		get {
				return ResourceManager.GetString("RS_WiederhergestellteAutosaveDateienVorhanden", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wiederhergestellte Dateien ähnelt.
	/// </summary>
	public static string RS_WiederhergestellteDateien  {
		get {
				return ResourceManager.GetString("RS_WiederhergestellteDateien", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wiederhergestellte Dateien löschen ähnelt.
	/// </summary>
	public static string RS_WiederhergestellteDateienLoeschen  {
		get {
				return ResourceManager.GetString("RS_WiederhergestellteDateienLoeschen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wie der Fehler auftrat ähnelt.
	/// </summary>
	public static string RS_WieFehlerKam  {
		get {
				return ResourceManager.GetString("RS_WieFehlerKam", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wie Programmsprache ähnelt.
	/// </summary>
	public static string RS_WieProgrammsprache  {
		get {
				return ResourceManager.GetString("RS_WieProgrammsprache", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Willkommen - PV*SOL premium 2020 ähnelt.
	/// </summary>
	public static string RS_Willkommen  {
		get {
				return ResourceManager.GetString("RS_Willkommen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Winkelkorrekturfaktor ähnelt.
	/// </summary>
	public static string RS_Winkelkorrekturfaktor  {
		get {
				return ResourceManager.GetString("RS_Winkelkorrekturfaktor", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Winkelkorrekturfaktor (IAM) ähnelt.
	/// </summary>
	public static string RS_Winkelkorrekturfaktor_IAM  {
		get {
				return ResourceManager.GetString("RS_Winkelkorrekturfaktor_IAM", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Winkelkorrekturfaktor (IAM) in % ähnelt.
	/// </summary>
	public static string RS_Winkelkorrekturfaktor_IAM_inProzent  {
		get {
				return ResourceManager.GetString("RS_Winkelkorrekturfaktor_IAM_inProzent", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die WinterSamstag ähnelt.
	/// </summary>
	public static string RS_WinterSamstag  {
		get {
				return ResourceManager.GetString("RS_WinterSamstag", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die WinterSonntag ähnelt.
	/// </summary>
	public static string RS_WinterSonntag  {
		get {
				return ResourceManager.GetString("RS_WinterSonntag", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wintertag ähnelt.
	/// </summary>
	public static string RS_Wintertag  {
		get {
				return ResourceManager.GetString("RS_Wintertag", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die WinterWerktag ähnelt.
	/// </summary>
	public static string RS_WinterWerktag  {
		get {
				return ResourceManager.GetString("RS_WinterWerktag", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wirkungsgrad ähnelt.
	/// </summary>
	public static string RS_Wirkungsgrad  {
		get {
				return ResourceManager.GetString("RS_Wirkungsgrad", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wirkungsgrad Batteriewechselrichter ähnelt.
	/// </summary>
	public static string RS_Wirkungsgrad_Batteriewechselrichter  {
		get {
				return ResourceManager.GetString("RS_Wirkungsgrad_Batteriewechselrichter", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wirkungsgrad in % ähnelt.
	/// </summary>
	public static string RS_WirkungsgradInProzent  {
		get {
				return ResourceManager.GetString("RS_WirkungsgradInProzent", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wirkungsgradverlust des Wechselrichters (ηINV). In der Regel werden Ergebnisse mit niedrigerem Wert besser. ähnelt.
	/// </summary>
	public static string RS_WirkungsgradverlustWechselrichter_moeglichstKlein  {
		get {
				return ResourceManager.GetString("RS_WirkungsgradverlustWechselrichter_moeglichstKlein", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wirtschaftliche Kenngrößen ähnelt.
	/// </summary>
	public static string RS_WirtschaftlicheKenngroessen  {
		get {
				return ResourceManager.GetString("RS_WirtschaftlicheKenngroessen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wirtschaftlichkeit ähnelt.
	/// </summary>
	public static string RS_Wirtschaftlichkeit  {
		get {
				return ResourceManager.GetString("RS_Wirtschaftlichkeit", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wirtschaftlichkeitsanalyse ähnelt.
	/// </summary>
	public static string RS_Wirtschaftlichkeitsanalyse  {
		get {
				return ResourceManager.GetString("RS_Wirtschaftlichkeitsanalyse", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Woche ähnelt.
	/// </summary>
	public static string RS_Woche  {
		get {
				return ResourceManager.GetString("RS_Woche", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wochentag %X ist nicht definiert, verwenden Sie daher Sonntag ähnelt.
	/// </summary>
	public static string RS_Wochentag__X__ist_nicht_definiert  {
		get {
				return ResourceManager.GetString("RS_Wochentag__X__ist_nicht_definiert", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wochenverlauf ähnelt.
	/// </summary>
	public static string RS_Wochenverlauf  {
		get {
				return ResourceManager.GetString("RS_Wochenverlauf", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wochenverläufe unterschiedlich ähnelt.
	/// </summary>
	public static string RS_WochenverlaufUnterschiedlich  {
		get {
				return ResourceManager.GetString("RS_WochenverlaufUnterschiedlich", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wöchentlich ähnelt.
	/// </summary>
	public static string RS_Woechentlich  {
		get {
				return ResourceManager.GetString("RS_Woechentlich", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wohnhaus ähnelt.
	/// </summary>
	public static string RS_WohnhausDurchschnittBerlinerHaushalte  {
		get {
				return ResourceManager.GetString("RS_WohnhausDurchschnittBerlinerHaushalte", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wohnkomplex mit Tennishalle ähnelt.
	/// </summary>
	public static string RS_Wohnkomplex  {
		get {
				return ResourceManager.GetString("RS_Wohnkomplex", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wohnkomplex mit 24 Wohneinheiten ähnelt.
	/// </summary>
	public static string RS_Wohnkomplex24Wohneinheiten  {
		get {
				return ResourceManager.GetString("RS_Wohnkomplex24Wohneinheiten", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie die Vorlage {0} löschen? ähnelt.
	/// </summary>
	public static string RS_WollenSieDieVorlage_0_Loeschen  {
		get {
				return ResourceManager.GetString("RS_WollenSieDieVorlage_0_Loeschen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie die Vorlage löschen? ähnelt.
	/// </summary>
	public static string RS_WollenSieDieVorlageLoeschen  {
		get {
				return ResourceManager.GetString("RS_WollenSieDieVorlageLoeschen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Word-Datei wird erstellt ähnelt.
	/// </summary>
	public static string RS_WordDateiWirdErstellt  {
		get {
				return ResourceManager.GetString("RS_WordDateiWirdErstellt", resourceCulture);
		}
	}
	
	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die WP ähnelt.
	/// </summary>
	public static string RS_Wp {
		get {
				return ResourceManager.GetString("RS_Wp", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die Verzeichnis ist nicht verfügbar ähnelt.
	/// </summary>
	public static string RS_WriteHasPermission {
		get {
				return ResourceManager.GetString("RS_WriteHasPermission", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die %X darf nur %Y Prozent von %Z abweichen ähnelt.
	/// </summary>
	public static string RS_XDarfNurYProzentVonZAbweichen  {
		get {
				return ResourceManager.GetString("RS_XDarfNurYProzentVonZAbweichen", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die %X muss größer oder gleich %Y sein. ähnelt.
	/// </summary>
	public static string RS_XMussGroesserOderGleichYSein  {
		get {
				return ResourceManager.GetString("RS_XMussGroesserOderGleichYSein", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die %X muss größer als %Y sein. ähnelt.
	/// </summary>
	public static string RS_XMussGroesserSeinAlsY  {
		get {
				return ResourceManager.GetString("RS_XMussGroesserSeinAlsY", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die %X muss kleiner oder gleich %Y sein. ähnelt.
	/// </summary>
	public static string RS_XMussKleinerOderGleichYSein  {
		get {
				return ResourceManager.GetString("RS_XMussKleinerOderGleichYSein", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die %X muss kleiner als %Y sein. ähnelt.
	/// </summary>
	public static string RS_XMussKleinerSeinAlsY  {
		get {
				return ResourceManager.GetString("RS_XMussKleinerSeinAlsY", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die %X% der Rückseitenstrahlung ähnelt.
	/// </summary>
	public static string RS_XProzentDerRückseitenstrahlung  {
		get {
				return ResourceManager.GetString("RS_XProzentDerRückseitenstrahlung", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die %X Sekunden vergangen, Abbruch nach %Y Sekunden ähnelt.
	/// </summary>
	public static string RS_XSekundenVergangenAbbruchNachYSekunden  {
		get {
				return ResourceManager.GetString("RS_XSekundenVergangenAbbruchNachYSekunden", resourceCulture);
		}
	}

	/// <summary>
	///   Sucht eine lokalisierte Zeichenfolge, die %X Wechselrichter analysiert ähnelt.
	/// </summary>
	public static string RS_XWechselrichterAnalysiert  {
		get {
				return ResourceManager.GetString("RS_XWechselrichterAnalysiert", resourceCulture);
		}
	}
    }
}
