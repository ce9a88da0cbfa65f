namespace QuareTix.GeoTSol.Deklarationen.Properties {
    using System;
    
    
    public partial class Resources {

        public static string RS_ExistierendeDateiUeberschreibenFrage {
            get {
                return ResourceManager.GetString("RS_ExistierendeDateiUeberschreibenFrage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Favoriten ähnelt.
        /// </summary>
        public static string RS_Favoriten {
            get {
                return ResourceManager.GetString("RS_Favoriten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Favoritendatei konnte nicht angelegt werden. Fehlgeschlagen mit der Fehlercode %d ähnelt.
        /// </summary>
        public static string RS_FavoritendateikonnteNichtAngelegtWerden {
            get {
                return ResourceManager.GetString("RS_FavoritendateikonnteNichtAngelegtWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Favoriten | Favoriten entfernen ähnelt.
        /// </summary>
        public static string RS_FavoritenFavoritenEntfernen {
            get {
                return ResourceManager.GetString("RS_FavoritenFavoritenEntfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie wirklich alle Favoriten entfernen? ähnelt.
        /// </summary>
        public static string RS_FavoritenFrageAlleFavoritenEntfernen {
            get {
                return ResourceManager.GetString("RS_FavoritenFrageAlleFavoritenEntfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Faxnummer ähnelt.
        /// </summary>
        public static string RS_FaxDp {
            get {
                return ResourceManager.GetString("RS_FaxDp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string RS_Fehler {
            get {
                return ResourceManager.GetString("RS_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler 1 ähnelt.
        /// </summary>
        public static string RS_Fehler1 {
            get {
                return ResourceManager.GetString("RS_Fehler1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Aktivieren ähnelt.
        /// </summary>
        public static string RS_FehlerBeimAktivieren {
            get {
                return ResourceManager.GetString("RS_FehlerBeimAktivieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Auswerten der Simulationsergebnisse ähnelt.
        /// </summary>
        public static string RS_FehlerBeimAuswertenDerSimulationsergebnisse {
            get {
                return ResourceManager.GetString("RS_FehlerBeimAuswertenDerSimulationsergebnisse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler im Programmablauf! ähnelt.
        /// </summary>
        public static string RS_FehlerImProgrammablauf {
            get {
                return ResourceManager.GetString("RS_FehlerImProgrammablauf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler in PV-Simulation ähnelt.
        /// </summary>
        public static string RS_FehlerInPvSimulation {
            get {
                return ResourceManager.GetString("RS_FehlerInPvSimulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler in Simulation ähnelt.
        /// </summary>
        public static string RS_FehlerInSimulation {
            get {
                return ResourceManager.GetString("RS_FehlerInSimulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Festbrennstoffkessel ähnelt.
        /// </summary>
        public static string RS_Festbrennstoffkessel {
            get {
                return ResourceManager.GetString("RS_Festbrennstoffkessel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fläche ähnelt.
        /// </summary>
        public static string RS_Flaeche {
            get {
                return ResourceManager.GetString("RS_Flaeche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll &gt;= ähnelt.
        /// </summary>
        public static string RS_FlaecheGroesserGleich {
            get {
                return ResourceManager.GetString("RS_FlaecheGroesserGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll &lt;= ähnelt.
        /// </summary>
        public static string RS_FlaecheKleinerGleich {
            get {
                return ResourceManager.GetString("RS_FlaecheKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fläche / (Heizlast /2) ähnelt.
        /// </summary>
        public static string RS_Flaechenverhaeltnis {
            get {
                return ResourceManager.GetString("RS_Flaechenverhaeltnis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Förderung ähnelt.
        /// </summary>
        public static string RS_Foerderung {
            get {
                return ResourceManager.GetString("RS_Foerderung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgende Produkte wurden aktualisiert ähnelt.
        /// </summary>
        public static string RS_FolgendeProdukteWurdenAktualisiert {
            get {
                return ResourceManager.GetString("RS_FolgendeProdukteWurdenAktualisiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das gewählte Projekt liegt im alten Format vor und kann nicht mehr verwendet werden. Handelt es sich um ein altes Projekt soll es konvertiert werden und das gewünschte Objekt wird im Navigationsbaum markiert. Handelt es sich um ein aktuelles Projekt und dieses kann nicht geöffnet werden, dann melden Sie sich bitte beim Support. ähnelt.
        /// </summary>
        public static string RS_FrageAlteProjektdateiKonvertierenUndLaden {
            get {
                return ResourceManager.GetString("RS_FrageAlteProjektdateiKonvertierenUndLaden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G1 ähnelt.
        /// </summary>
        public static string RS_G1 {
            get {
                return ResourceManager.GetString("RS_G1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G2 ähnelt.
        /// </summary>
        public static string RS_G2 {
            get {
                return ResourceManager.GetString("RS_G2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G3 ähnelt.
        /// </summary>
        public static string RS_G3 {
            get {
                return ResourceManager.GetString("RS_G3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G4 ähnelt.
        /// </summary>
        public static string RS_G4 {
            get {
                return ResourceManager.GetString("RS_G4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G5 ähnelt.
        /// </summary>
        public static string RS_G5 {
            get {
                return ResourceManager.GetString("RS_G5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G6 ähnelt.
        /// </summary>
        public static string RS_G6 {
            get {
                return ResourceManager.GetString("RS_G6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gasbrennwertkessel ähnelt.
        /// </summary>
        public static string RS_Gasbrennwertkessel {
            get {
                return ResourceManager.GetString("RS_Gasbrennwertkessel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gaskessel ähnelt.
        /// </summary>
        public static string RS_Gaskessel {
            get {
                return ResourceManager.GetString("RS_Gaskessel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gebäude ähnelt.
        /// </summary>
        public static string RS_Gebaeude {
            get {
                return ResourceManager.GetString("RS_Gebaeude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anmerkung Gebäude intern ähnelt.
        /// </summary>
        public static string RS_GebaeudeAnmerkungProjektbericht {
            get {
                return ResourceManager.GetString("RS_GebaeudeAnmerkungProjektbericht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Baujahr ähnelt.
        /// </summary>
        public static string RS_GebaeudeBaujahr {
            get {
                return ResourceManager.GetString("RS_GebaeudeBaujahr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfamilienhaus (EFH) ähnelt.
        /// </summary>
        public static string RS_GebaeudeEinfamilienhaus {
            get {
                return ResourceManager.GetString("RS_GebaeudeEinfamilienhaus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energieträger ähnelt.
        /// </summary>
        public static string RS_GebaeudeEnergietraeger {
            get {
                return ResourceManager.GetString("RS_GebaeudeEnergietraeger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erdgas ähnelt.
        /// </summary>
        public static string RS_GebaeudeEnergietraegerErdgas {
            get {
                return ResourceManager.GetString("RS_GebaeudeEnergietraegerErdgas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erdöl (Heizöl) ähnelt.
        /// </summary>
        public static string RS_GebaeudeEnergietraegerErdoel {
            get {
                return ResourceManager.GetString("RS_GebaeudeEnergietraegerErdoel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energieverbrauch [kWh/a] ähnelt.
        /// </summary>
        public static string RS_GebaeudeEnergietraegerVerbrauch {
            get {
                return ResourceManager.GetString("RS_GebaeudeEnergietraegerVerbrauch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1958 bis 1968 ähnelt.
        /// </summary>
        public static string RS_GebaeudeJahr1958Bis1968 {
            get {
                return ResourceManager.GetString("RS_GebaeudeJahr1958Bis1968", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1969 bis 1978 ähnelt.
        /// </summary>
        public static string RS_GebaeudeJahr1969Bis1978 {
            get {
                return ResourceManager.GetString("RS_GebaeudeJahr1969Bis1978", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1979 bis 1983 ähnelt.
        /// </summary>
        public static string RS_GebaeudeJahr1979Bis1983 {
            get {
                return ResourceManager.GetString("RS_GebaeudeJahr1979Bis1983", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1984 bis 1994 ähnelt.
        /// </summary>
        public static string RS_GebaeudeJahr1984Bis1994 {
            get {
                return ResourceManager.GetString("RS_GebaeudeJahr1984Bis1994", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1995 bis 2001 ähnelt.
        /// </summary>
        public static string RS_GebaeudeJahr1995Bis2001 {
            get {
                return ResourceManager.GetString("RS_GebaeudeJahr1995Bis2001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 2002 bis 2009 ähnelt.
        /// </summary>
        public static string RS_GebaeudeJahr2002Bis2009 {
            get {
                return ResourceManager.GetString("RS_GebaeudeJahr2002Bis2009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 2010 bis 2015 ähnelt.
        /// </summary>
        public static string RS_GebaeudeJahr2010Bis2015 {
            get {
                return ResourceManager.GetString("RS_GebaeudeJahr2010Bis2015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ab 2016 ähnelt.
        /// </summary>
        public static string RS_GebaeudeJahrAb2016 {
            get {
                return ResourceManager.GetString("RS_GebaeudeJahrAb2016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bis 1957 ähnelt.
        /// </summary>
        public static string RS_GebaeudeJahrBis1957 {
            get {
                return ResourceManager.GetString("RS_GebaeudeJahrBis1957", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mehrfamilienhaus (MFH) ähnelt.
        /// </summary>
        public static string RS_GebaeudeMehrfamilienhaus {
            get {
                return ResourceManager.GetString("RS_GebaeudeMehrfamilienhaus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gebäudenutzfläche ähnelt.
        /// </summary>
        public static string RS_Gebaeudenutzflaeche {
            get {
                return ResourceManager.GetString("RS_Gebaeudenutzflaeche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reihenhaus ähnelt.
        /// </summary>
        public static string RS_GebaeudeReihenhaus {
            get {
                return ResourceManager.GetString("RS_GebaeudeReihenhaus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Saniert ähnelt.
        /// </summary>
        public static string RS_GebaeudeSaniert {
            get {
                return ResourceManager.GetString("RS_GebaeudeSaniert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sanierungsstand ähnelt.
        /// </summary>
        public static string RS_GebaeudeSanierungsstand {
            get {
                return ResourceManager.GetString("RS_GebaeudeSanierungsstand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unsaniert ähnelt.
        /// </summary>
        public static string RS_GebaeudeUnsaniert {
            get {
                return ResourceManager.GetString("RS_GebaeudeUnsaniert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Voll-Modernisiert ähnelt.
        /// </summary>
        public static string RS_GebaeudeVollsaniert {
            get {
                return ResourceManager.GetString("RS_GebaeudeVollsaniert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmeerzeuger ähnelt.
        /// </summary>
        public static string RS_GebaeudeWaermeerzeuger {
            get {
                return ResourceManager.GetString("RS_GebaeudeWaermeerzeuger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Brennwertkessel (85/75/60 °C) ähnelt.
        /// </summary>
        public static string RS_GebaeudeWaermeerzeugerBrennwertkessel {
            get {
                return ResourceManager.GetString("RS_GebaeudeWaermeerzeugerBrennwertkessel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedertemperaturkessel (55/45 °C) ähnelt.
        /// </summary>
        public static string RS_GebaeudeWaermeerzeugerNiedertemperaturkessel {
            get {
                return ResourceManager.GetString("RS_GebaeudeWaermeerzeugerNiedertemperaturkessel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Anlage erfüllt die Anforderungen gemäß GEG 2023: § 71 Absatz 1 ähnelt.
        /// </summary>
        public static string RS_GEG_AnlageErfuellt71Absatz1 {
            get {
                return ResourceManager.GetString("RS_GEG_AnlageErfuellt71Absatz1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlage ist Bestandteil einer Hybridanlage mit Wärmepumpe und erfüllt die Anforderungen gemäß GEG 2023: § 71 Absatz 1 ähnelt.
        /// </summary>
        public static string RS_GEG_AnlageErfuellt71FuerHybridanlagenMitWaermepumpe {
            get {
                return ResourceManager.GetString("RS_GEG_AnlageErfuellt71FuerHybridanlagenMitWaermepumpe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlagen mit elektrisch angetriebenen Wärmepumpen erfüllen die Anforderungen gemäß GEG 2023: § 71 Absatz 1, sofern diese auch eine JAZ größer als 3,5 nachweisen ähnelt.
        /// </summary>
        public static string RS_GEG_AnlagenMitElektrischAngetriebenenWaermepumpenErfuellen71 {
            get {
                return ResourceManager.GetString("RS_GEG_AnlagenMitElektrischAngetriebenenWaermepumpenErfuellen71", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Nachweis gemäß GEG 2023 Anlage 6 für solarthermische Anlagen muss noch durchgeführt und von einem Experten geprüft werden! ähnelt.
        /// </summary>
        public static string RS_GEG_NachweisFuerSolarHybridanlagen {
            get {
                return ResourceManager.GetString("RS_GEG_NachweisFuerSolarHybridanlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Nachweis gemäß GEG 2023 Anlage 6 für reine Wärmepumpenheizungen muss noch durchgeführt und von einem Experten geprüft werden! ähnelt.
        /// </summary>
        public static string RS_GEG_NachweisFuerWaermepumpenanlagen {
            get {
                return ResourceManager.GetString("RS_GEG_NachweisFuerWaermepumpenanlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Nachweis gemäß GEG 2023 Anlage 6 für Wärmepumpenhybridheizungen muss noch durchgeführt und von einem Experten geprüft werden! ähnelt.
        /// </summary>
        public static string RS_GEG_NachweisFuerWaermepumpenHybridanlagen {
            get {
                return ResourceManager.GetString("RS_GEG_NachweisFuerWaermepumpenHybridanlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das geladene Projekt hat eine andere Währung! ähnelt.
        /// </summary>
        public static string RS_GeladenesProjektHatAndereWaherung {
            get {
                return ResourceManager.GetString("RS_GeladenesProjektHatAndereWaherung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von der Heizung gelieferte Energie ähnelt.
        /// </summary>
        public static string RS_GelieferteEnergieDp {
            get {
                return ResourceManager.GetString("RS_GelieferteEnergieDp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von der Heizung gelieferte Energie wurde geändert ähnelt.
        /// </summary>
        public static string RS_GelieferteEnergieGeaendertDp {
            get {
                return ResourceManager.GetString("RS_GelieferteEnergieGeaendertDp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GeoTSOL-CHM ähnelt.
        /// </summary>
        public static string RS_GeoTSOLCHM {
            get {
                return ResourceManager.GetString("RS_GeoTSOLCHM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gesamtbruttofläche ähnelt.
        /// </summary>
        public static string RS_Gesamtbruttoflaeche {
            get {
                return ResourceManager.GetString("RS_Gesamtbruttoflaeche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gesamtleistung ähnelt.
        /// </summary>
        public static string RS_Gesamtleistung {
            get {
                return ResourceManager.GetString("RS_Gesamtleistung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Glykolanteil ähnelt.
        /// </summary>
        public static string RS_Glykolanteil {
            get {
                return ResourceManager.GetString("RS_Glykolanteil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll &gt;= ähnelt.
        /// </summary>
        public static string RS_GlykolanteilGroesserGleich {
            get {
                return ResourceManager.GetString("RS_GlykolanteilGroesserGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll &lt;= ähnelt.
        /// </summary>
        public static string RS_GlykolanteilKleinerGleich {
            get {
                return ResourceManager.GetString("RS_GlykolanteilKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GO ähnelt.
        /// </summary>
        public static string RS_GO {
            get {
                return ResourceManager.GetString("RS_GO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Änderungen am Grafik-Profil speichern? ähnelt.
        /// </summary>
        public static string RS_GraphProfileAenderungenSpeichern {
            get {
                return ResourceManager.GetString("RS_GraphProfileAenderungenSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Grundpreis pro Monat ähnelt.
        /// </summary>
        public static string RS_GrundpreisProMonat {
            get {
                return ResourceManager.GetString("RS_GrundpreisProMonat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Grundwasser ähnelt.
        /// </summary>
        public static string RS_Grundwasser {
            get {
                return ResourceManager.GetString("RS_Grundwasser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leistung der  Grundwasserpumpen im Dauerbetrieb ähnelt.
        /// </summary>
        public static string RS_GrundwasserpumpeLeistungImDauerbetriebDp {
            get {
                return ResourceManager.GetString("RS_GrundwasserpumpeLeistungImDauerbetriebDp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Grundwassertiefe ähnelt.
        /// </summary>
        public static string RS_Grundwassertiefe {
            get {
                return ResourceManager.GetString("RS_Grundwassertiefe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll &gt;= ähnelt.
        /// </summary>
        public static string RS_GrundwassertiefeGroesserGleich {
            get {
                return ResourceManager.GetString("RS_GrundwassertiefeGroesserGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll &lt;= ähnelt.
        /// </summary>
        public static string RS_GrundwassertiefeKleinerGleich {
            get {
                return ResourceManager.GetString("RS_GrundwassertiefeKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die H0 ähnelt.
        /// </summary>
        public static string RS_H0 {
            get {
                return ResourceManager.GetString("RS_H0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmepumpe ähnelt.
        /// </summary>
        public static string RS_HeatPump {
            get {
                return ResourceManager.GetString("RS_HeatPump", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmequelle ähnelt.
        /// </summary>
        public static string RS_HeatSource {
            get {
                return ResourceManager.GetString("RS_HeatSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizgrenztemperatur ähnelt.
        /// </summary>
        public static string RS_Heizgrenztemperatur {
            get {
                return ResourceManager.GetString("RS_Heizgrenztemperatur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizgrenztemperatur Bestandsbauten ähnelt.
        /// </summary>
        public static string RS_HeizgrenztemperaturBestandsbauten {
            get {
                return ResourceManager.GetString("RS_HeizgrenztemperaturBestandsbauten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizgrenztemperatur in Mitteleuropa, EnEV 2009, Abschnitt 3.7 ähnelt.
        /// </summary>
        public static string RS_HeizgrenztemperaturEnEV2009 {
            get {
                return ResourceManager.GetString("RS_HeizgrenztemperaturEnEV2009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizgrenztemperatur nach KfW40/KfW55, 15 °C reicht im Normalfall für den KfW40-Standard. KfW55 mindestens 12 °C ähnelt.
        /// </summary>
        public static string RS_HeizgrenztemperaturKfW40 {
            get {
                return ResourceManager.GetString("RS_HeizgrenztemperaturKfW40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizleistung ähnelt.
        /// </summary>
        public static string RS_Heizleistung {
            get {
                return ResourceManager.GetString("RS_Heizleistung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizleistung muss größer als sein ähnelt.
        /// </summary>
        public static string RS_HeizleistungMussGroesserAlsSein {
            get {
                return ResourceManager.GetString("RS_HeizleistungMussGroesserAlsSein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizleistung muss kleiner oder gleich sein ähnelt.
        /// </summary>
        public static string RS_HeizleistungMussKleinerOderGleichSein {
            get {
                return ResourceManager.GetString("RS_HeizleistungMussKleinerOderGleichSein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizstab ähnelt.
        /// </summary>
        public static string RS_Heizstab {
            get {
                return ResourceManager.GetString("RS_Heizstab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizstab nützbart außer Betrieb ab ähnelt.
        /// </summary>
        public static string RS_HeizstabAusserBetriebUeber {
            get {
                return ResourceManager.GetString("RS_HeizstabAusserBetriebUeber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizung ähnelt.
        /// </summary>
        public static string RS_Heizung {
            get {
                return ResourceManager.GetString("RS_Heizung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Muss größer oder gleich benutzerdefinierter Wert sein ähnelt.
        /// </summary>
        public static string RS_HeizungAnteilNiedertemperaturheizungGroesserGleich {
            get {
                return ResourceManager.GetString("RS_HeizungAnteilNiedertemperaturheizungGroesserGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Muss kleiner oder gleich benutzerdefinierter Wert sein ähnelt.
        /// </summary>
        public static string RS_HeizungAnteilNiedertemperaturheizungKleinerGleich {
            get {
                return ResourceManager.GetString("RS_HeizungAnteilNiedertemperaturheizungKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anteil des Niedertemperaturkreis [%] ähnelt.
        /// </summary>
        public static string RS_HeizungAnteilNiedertemperaturkreis {
            get {
                return ResourceManager.GetString("RS_HeizungAnteilNiedertemperaturkreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Art der Bedarfsvorgabe ähnelt.
        /// </summary>
        public static string RS_HeizungArtBedarfsvorgabe {
            get {
                return ResourceManager.GetString("RS_HeizungArtBedarfsvorgabe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beheizte Nutzfläche, Unsanierter Energiebedarf und Niedertemperaturanteil haben die gleichen Einheiten. ähnelt.
        /// </summary>
        public static string RS_HeizungBeheizteNutzflaeche {
            get {
                return ResourceManager.GetString("RS_HeizungBeheizteNutzflaeche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beheizte Nutzfläche muss sein ähnelt.
        /// </summary>
        public static string RS_HeizungBeheizteNutzflaecheGroesserAls {
            get {
                return ResourceManager.GetString("RS_HeizungBeheizteNutzflaecheGroesserAls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beheizte Nutzfläche muss sein ähnelt.
        /// </summary>
        public static string RS_HeizungBeheizteNutzflaecheKleinerGleich {
            get {
                return ResourceManager.GetString("RS_HeizungBeheizteNutzflaecheKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erzeugerabgabe Jahressumme ähnelt.
        /// </summary>
        public static string RS_HeizungErzeugerabgabeJahressumme {
            get {
                return ResourceManager.GetString("RS_HeizungErzeugerabgabeJahressumme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erzeugerabgabe Monatswerte ähnelt.
        /// </summary>
        public static string RS_HeizungErzeugerabgabeMonatswerte {
            get {
                return ResourceManager.GetString("RS_HeizungErzeugerabgabeMonatswerte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erzeugerwärmeabgabe Jahressumme muss größer sein ähnelt.
        /// </summary>
        public static string RS_HeizungErzeugerwaermeabgabeJahressummeGroesser {
            get {
                return ResourceManager.GetString("RS_HeizungErzeugerwaermeabgabeJahressummeGroesser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erzeugerwärmeabgabe Jahressumme muss kleiner oder gleich sein ähnelt.
        /// </summary>
        public static string RS_HeizungErzeugerwaermeabgabeJahressummeKleinerGleich {
            get {
                return ResourceManager.GetString("RS_HeizungErzeugerwaermeabgabeJahressummeKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizgrenztemperatur muss größer Heizlast einbinden + 5 K sein ähnelt.
        /// </summary>
        public static string RS_HeizungfHeizgrenztemperaturGroesserAls {
            get {
                return ResourceManager.GetString("RS_HeizungfHeizgrenztemperaturGroesserAls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizgrenztemperatur muss kleiner oder gleich Heizlast einbinden - 5 K sein ähnelt.
        /// </summary>
        public static string RS_HeizungfHeizgrenztemperaturKleinerGleich {
            get {
                return ResourceManager.GetString("RS_HeizungfHeizgrenztemperaturKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizgrenztemperatur, Beheizte Nutzfläche muss sein ähnelt.
        /// </summary>
        public static string RS_HeizungHeizgrenztemperatur {
            get {
                return ResourceManager.GetString("RS_HeizungHeizgrenztemperatur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizlast ähnelt.
        /// </summary>
        public static string RS_HeizungHeizlast {
            get {
                return ResourceManager.GetString("RS_HeizungHeizlast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anteil des Hochtemperaturkreis [%] muss größer sein ähnelt.
        /// </summary>
        public static string RS_HeizungHeizlastGroesser {
            get {
                return ResourceManager.GetString("RS_HeizungHeizlastGroesser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anteil des Hochtemperaturkreis [%] muss kleiner oder gleich sein ähnelt.
        /// </summary>
        public static string RS_HeizungHeizlastKleinerGleich {
            get {
                return ResourceManager.GetString("RS_HeizungHeizlastKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizung nach Baualtersklasse ähnelt.
        /// </summary>
        public static string RS_HeizungNachBaualtersklasse {
            get {
                return ResourceManager.GetString("RS_HeizungNachBaualtersklasse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizung nach Jahresverbrauch ähnelt.
        /// </summary>
        public static string RS_HeizungNachJahresverbrauch {
            get {
                return ResourceManager.GetString("RS_HeizungNachJahresverbrauch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rauminnentemperatur ähnelt.
        /// </summary>
        public static string RS_HeizungRauminnentemperatur {
            get {
                return ResourceManager.GetString("RS_HeizungRauminnentemperatur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rauminnentempratur muss größer Vorlauftemperatur einbinden sein ähnelt.
        /// </summary>
        public static string RS_HeizungRauminnentermperaturGroesserAls {
            get {
                return ResourceManager.GetString("RS_HeizungRauminnentermperaturGroesserAls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rauminnentempratur muss kleiner oder gleich Vorlauftemperatur - 10 K sein ähnelt.
        /// </summary>
        public static string RS_HeizungRauminnentermperaturKleinerGleich {
            get {
                return ResourceManager.GetString("RS_HeizungRauminnentermperaturKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Resultierende Erzeugerabgabe Jahressumme ähnelt.
        /// </summary>
        public static string RS_HeizungResultierendeErzeugerabgabeJahressumme {
            get {
                return ResourceManager.GetString("RS_HeizungResultierendeErzeugerabgabeJahressumme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Resultierende Heizlast ähnelt.
        /// </summary>
        public static string RS_HeizungResultierendeHeizlast {
            get {
                return ResourceManager.GetString("RS_HeizungResultierendeHeizlast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hochtemperaturheizung muss größer oder gleich einem benutzerdefinierten Wert sein ähnelt.
        /// </summary>
        public static string RS_HeizungRuecklauftemperaturHochtemperaturheizungGroesserGleich {
            get {
                return ResourceManager.GetString("RS_HeizungRuecklauftemperaturHochtemperaturheizungGroesserGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hochtemperaturheizung muss kleiner oder gleich einem benutzerdefinierten Wert sein ähnelt.
        /// </summary>
        public static string RS_HeizungRuecklauftemperaturHochtemperaturheizungKleinerGleich {
            get {
                return ResourceManager.GetString("RS_HeizungRuecklauftemperaturHochtemperaturheizungKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedertemperaturheizung muss größer oder gleich einem benutzerdefinierten Wert sein ähnelt.
        /// </summary>
        public static string RS_HeizungRuecklauftemperaturNiedertemperaturheizungGroesserGleichRaumtemperatur {
            get {
                return ResourceManager.GetString("RS_HeizungRuecklauftemperaturNiedertemperaturheizungGroesserGleichRaumtemperatur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedertemperaturheizung muss kleiner oder gleich einem benutzerdefinierten Wert sein ähnelt.
        /// </summary>
        public static string RS_HeizungRuecklauftemperaturNiedertemperaturheizungKleinerGleich {
            get {
                return ResourceManager.GetString("RS_HeizungRuecklauftemperaturNiedertemperaturheizungKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizungspufferspeicher ähnelt.
        /// </summary>
        public static string RS_Heizungspufferspeicher {
            get {
                return ResourceManager.GetString("RS_Heizungspufferspeicher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizungspufferspeicher Dämmung muss größer oder gleich Wert einer mittleren Dämmung sein ähnelt.
        /// </summary>
        public static string RS_HeizungspufferspeicherDaemmungGroesserGleich {
            get {
                return ResourceManager.GetString("RS_HeizungspufferspeicherDaemmungGroesserGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizungspufferspeicher Dämmung muss kleiner oder gleich Wert einer mittleren Dämmung sein ähnelt.
        /// </summary>
        public static string RS_HeizungspufferspeicherDaemmungKleinerGleich {
            get {
                return ResourceManager.GetString("RS_HeizungspufferspeicherDaemmungKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizungspufferspeicher nützbar außer Betrieb ab ist für paralellen Spezialbetrieb Wärmepumpe und Heizungspufferspeicherladung nicht verfügbar. ähnelt.
        /// </summary>
        public static string RS_HeizungspufferspeicherMitWT {
            get {
                return ResourceManager.GetString("RS_HeizungspufferspeicherMitWT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizungspufferspeicher Volumen muss größer oder gleich Wert des kleinsten  Hochtemperatur-Pufferspeichers am. ähnelt.
        /// </summary>
        public static string RS_HeizungspufferspeicherVolumenGroesserGleich {
            get {
                return ResourceManager.GetString("RS_HeizungspufferspeicherVolumenGroesserGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizungspufferspeicher Volumen muss kleiner oder gleich Wert des grössten Hochtemperatur-Pufferspeichers am Markt sein ähnelt.
        /// </summary>
        public static string RS_HeizungspufferspeicherVolumenKleinerGleich {
            get {
                return ResourceManager.GetString("RS_HeizungspufferspeicherVolumenKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlauf-Rücklauf Hochtemperaturkreis ähnelt.
        /// </summary>
        public static string RS_HeizungVorlaufRuecklaufHochtemperaturkreis {
            get {
                return ResourceManager.GetString("RS_HeizungVorlaufRuecklaufHochtemperaturkreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlauf-Rücklauf Niedertemperaturkreis ähnelt.
        /// </summary>
        public static string RS_HeizungVorlaufRuecklaufNiedertemperaturkreis {
            get {
                return ResourceManager.GetString("RS_HeizungVorlaufRuecklaufNiedertemperaturkreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlauftemperatur muss größer als Rücklauftemperatur sein ähnelt.
        /// </summary>
        public static string RS_HeizungVorlauftemperaturGroesserAlsRuecklauftemperatur {
            get {
                return ResourceManager.GetString("RS_HeizungVorlauftemperaturGroesserAlsRuecklauftemperatur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlauftemperatur Hochtemperatur muss kleiner als Rücklauftemperatur Hochtemperatur sein ist aber eingeschränkt auch möglich (äquivalenter Betrieb: 15 K Kreistemperaturdifferent statt 10 bis 12). ähnelt.
        /// </summary>
        public static string RS_HeizungVorlauftemperaturHochtemperaturheizungGroesserGleich {
            get {
                return ResourceManager.GetString("RS_HeizungVorlauftemperaturHochtemperaturheizungGroesserGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlauftemperatur muss statt auf Kreistemperaturdifferenz 10 bis 12 kleiner Rücklauftemperatur sein ist aber eingeschränkt auch möglich (äquivalenter Betrieb). ähnelt.
        /// </summary>
        public static string RS_HeizungVorlauftemperaturHochtemperaturheizungKleinerGleich {
            get {
                return ResourceManager.GetString("RS_HeizungVorlauftemperaturHochtemperaturheizungKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlauftemperatur Niedertemperatur muss größer oder gleich Rauminnentemperatur sein (Gesetz der Thermodynamik) ähnelt.
        /// </summary>
        public static string RS_HeizungVorlauftemperaturNiedertemperaturheizungGroesserGleichRauminnentemperatur {
            get {
                return ResourceManager.GetString("RS_HeizungVorlauftemperaturNiedertemperaturheizungGroesserGleichRauminnentemperatur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlauftemperatur Niedertemperatur muss kleiner Rücklauftemperatur Niedertemperatur sein ist aber eingeschränkt auch möglich (äquivalenter Betrieb). ähnelt.
        /// </summary>
        public static string RS_HeizungVorlauftemperaturNiedertemperaturheizungKleinerGleich {
            get {
                return ResourceManager.GetString("RS_HeizungVorlauftemperaturNiedertemperaturheizungKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hersteller ähnelt.
        /// </summary>
        public static string RS_Hersteller {
            get {
                return ResourceManager.GetString("RS_Hersteller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hersteller ähnelt.
        /// </summary>
        public static string RS_HerstellerDP {
            get {
                return ResourceManager.GetString("RS_HerstellerDP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hintergrundbild ähnelt.
        /// </summary>
        public static string RS_Hintergrundbild {
            get {
                return ResourceManager.GetString("RS_Hintergrundbild", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinweis ähnelt.
        /// </summary>
        public static string RS_Hinweis {
            get {
                return ResourceManager.GetString("RS_Hinweis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Im Neubau verwendet man in der Regel eine Heizgrenztemperatur von 10 °C bzw. SIA zusätzlich 12 °C für KfW 40 bzw. 15 °C für KfW 40+. ähnelt.
        /// </summary>
        public static string RS_Hinweis_InNeubautenHeizgrenztemp12GradCelsius {
            get {
                return ResourceManager.GetString("RS_Hinweis_InNeubautenHeizgrenztemp12GradCelsius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der hohe Energieverbrauch und unsanierter Zustand des Gebäudes weisen auf einen Bestandsbau hin. ähnelt.
        /// </summary>
        public static string RS_HinweisBestandsbauten {
            get {
                return ResourceManager.GetString("RS_HinweisBestandsbauten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keinen Hochtemperaturbetrieb möglich, da alle benutzerdefinierten Temperaturen kleiner gleich Niedertemperaturanteil sind ähnelt.
        /// </summary>
        public static string RS_HinweisKeinHochtemperaturBetriebMoeglich {
            get {
                return ResourceManager.GetString("RS_HinweisKeinHochtemperaturBetriebMoeglich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name muss sich von &apos;ZZZ_COLLECTOR&apos; unterscheiden ähnelt.
        /// </summary>
        public static string RS_HinweisNameUngueltig {
            get {
                return ResourceManager.GetString("RS_HinweisNameUngueltig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hochtemperaturheizkreis ähnelt.
        /// </summary>
        public static string RS_Hochtemperaturheizkreis {
            get {
                return ResourceManager.GetString("RS_Hochtemperaturheizkreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hoher Wirkungsgrad ähnelt.
        /// </summary>
        public static string RS_HoherWirkungsgrad {
            get {
                return ResourceManager.GetString("RS_HoherWirkungsgrad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Holzkessel ähnelt.
        /// </summary>
        public static string RS_Holzkessel {
            get {
                return ResourceManager.GetString("RS_Holzkessel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Solarthermische Anlage ähnelt.
        /// </summary>
        public static string RS_HybridanlageSolarthermischeAnlage {
            get {
                return ResourceManager.GetString("RS_HybridanlageSolarthermischeAnlage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmepumpe ähnelt.
        /// </summary>
        public static string RS_HybridanlageWaermepumpe {
            get {
                return ResourceManager.GetString("RS_HybridanlageWaermepumpe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überspringen ähnelt.
        /// </summary>
        public static string RS_Ignore {
            get {
                return ResourceManager.GetString("RS_Ignore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Im Moment ist keine Lizenz verfügbar. Bitte versuchen Sie es später nochmal. ähnelt.
        /// </summary>
        public static string RS_ImMomentKeineLizenzVerfuegbar {
            get {
                return ResourceManager.GetString("RS_ImMomentKeineLizenzVerfuegbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Importieren ähnelt.
        /// </summary>
        public static string RS_Importieren {
            get {
                return ResourceManager.GetString("RS_Importieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In Betrieb ähnelt.
        /// </summary>
        public static string RS_InBetrieb {
            get {
                return ResourceManager.GetString("RS_InBetrieb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Information ähnelt.
        /// </summary>
        public static string RS_Information {
            get {
                return ResourceManager.GetString("RS_Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inhalt ähnelt.
        /// </summary>
        public static string RS_Inhalt {
            get {
                return ResourceManager.GetString("RS_Inhalt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inhalt ist nicht mehr aktuell und muss neu berechnet werden. ähnelt.
        /// </summary>
        public static string RS_InhaltNichtAktuell {
            get {
                return ResourceManager.GetString("RS_InhaltNichtAktuell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte installieren Sie die Anwendung erneut ähnelt.
        /// </summary>
        public static string RS_InstallierenSieBitteDieAnwendungErneut {
            get {
                return ResourceManager.GetString("RS_InstallierenSieBitteDieAnwendungErneut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Interner Fehler ähnelt.
        /// </summary>
        public static string RS_InternerFehler {
            get {
                return ResourceManager.GetString("RS_InternerFehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Interner Fehler (Programmierer)! Zahlenwert %1!d! der Betriebsweisenaufzählung gehört nicht mehr zum monoenergetischen Bereich ähnelt.
        /// </summary>
        public static string RS_InternerFehlerBetriebsweiseEnumLocalisierungKeinMonoenergetischMehr {
            get {
                return ResourceManager.GetString("RS_InternerFehlerBetriebsweiseEnumLocalisierungKeinMonoenergetischMehr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler in der Programmierung. Für diesen Enumerationswert müssen im *.cs-File keine Werte angegeben werden (System.Enum.GetName). ähnelt.
        /// </summary>
        public static string RS_InternerFehlerKeinAufzaehlungswertAngegeben {
            get {
                return ResourceManager.GetString("RS_InternerFehlerKeinAufzaehlungswertAngegeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Interner Fehler (Programmierer)! Es muss ein bekannter Typ des Enums angegeben werden ähnelt.
        /// </summary>
        public static string RS_InternerFehlerKeinBekannterEnumTyp {
            get {
                return ResourceManager.GetString("RS_InternerFehlerKeinBekannterEnumTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Interner Fehler (Programmierer)! Es wurden nicht alle Simulationsparameter angegeben. ähnelt.
        /// </summary>
        public static string RS_InternerFehlerNichtAlleSimulationsparameterAngegeben {
            get {
                return ResourceManager.GetString("RS_InternerFehlerNichtAlleSimulationsparameterAngegeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Interner Programmierfehler (Programmierer)! Eine "false" zurückliefernde Overload-Variante müssen angegeben werden ähnelt.
        /// </summary>
        public static string RS_InternerFehlerSimulationsparameterPruefenFehlgeschlagen {
            get {
                return ResourceManager.GetString("RS_InternerFehlerSimulationsparameterPruefenFehlgeschlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler in der Programmierung. Der Wert des Enums %1!d! wurde nicht lokalisiert ähnelt.
        /// </summary>
        public static string RS_InternerFehlerWertDesEnumsNichLokalisiert {
            get {
                return ResourceManager.GetString("RS_InternerFehlerWertDesEnumsNichLokalisiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update vom Datenserver fehlgeschlagen. ähnelt.
        /// </summary>
        public static string RS_InternetUpdateFehlgeschlagen {
            get {
                return ResourceManager.GetString("RS_InternetUpdateFehlgeschlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja ähnelt.
        /// </summary>
        public static string RS_Ja {
            get {
                return ResourceManager.GetString("RS_Ja", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jahr ähnelt.
        /// </summary>
        public static string RS_Jahr {
            get {
                return ResourceManager.GetString("RS_Jahr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jahresarbeitszahl ähnelt.
        /// </summary>
        public static string RS_Jahresarbeitszahl {
            get {
                return ResourceManager.GetString("RS_Jahresarbeitszahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jahresarbeitszahl aus Simulation ähnelt.
        /// </summary>
        public static string RS_JahresArbeitsZahlAusSimulation {
            get {
                return ResourceManager.GetString("RS_JahresArbeitsZahlAusSimulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Muss größer 0 sein ähnelt.
        /// </summary>
        public static string RS_JahresenergiebedarfMussGroesser0Sein {
            get {
                return ResourceManager.GetString("RS_JahresenergiebedarfMussGroesser0Sein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jahresenergiebedraf ähnelt.
        /// </summary>
        public static string RS_Jahresenergiebedraf {
            get {
                return ResourceManager.GetString("RS_Jahresenergiebedraf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jahreszeitwie_Standardlastprofil ähnelt.
        /// </summary>
        public static string RS_Jahreszeitwie_Standardlastprofil {
            get {
                return ResourceManager.GetString("RS_Jahreszeitwie_Standardlastprofil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ja ähnelt.
        /// </summary>
        public static string RS_Jaklein {
            get {
                return ResourceManager.GetString("RS_Jaklein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jahresarbeitszahl Wärmepumpe ähnelt.
        /// </summary>
        public static string RS_JAZ_Waermepumpenanlage {
            get {
                return ResourceManager.GetString("RS_JAZ_Waermepumpenanlage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jahresarbeitszahl von Wärmepumpe nach VDI 4650 ähnelt.
        /// </summary>
        public static string RS_JAZnachVDI4650 {
            get {
                return ResourceManager.GetString("RS_JAZnachVDI4650", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jahresarbeitszahl nach VDI 4650 nicht ermittelbar ähnelt.
        /// </summary>
        public static string RS_JAZnachVDI4650nichtErmittelbar {
            get {
                return ResourceManager.GetString("RS_JAZnachVDI4650nichtErmittelbar", resourceCulture);
            }
        }
        
        public static string RS_Kaeltemittel {
            get {
                return ResourceManager.GetString("RS_Kaeltemittel", resourceCulture);
            }
        }
        
        public static string RS_KapitalwertDp {
            get {
                return ResourceManager.GetString("RS_KapitalwertDp", resourceCulture);
            }
        }
    }
}
