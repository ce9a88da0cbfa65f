namespace BravoMex.Infrastructure.Resources.Properties {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder-Klasse automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus oder erstellen Sie Ihr VS-Projekt neu.
    public partial class Resources {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Datensatz konnte nicht gespeichert werden ähnelt.
        /// </summary>
        public static string RS_DerDatensatzKonnteNichtGespeichertWerden {
            get {
                return ResourceManager.GetString("RS_DerDatensatzKonnteNichtGespeichertWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Datensatz muss vor dem Import angepasst werden ähnelt.
        /// </summary>
        public static string RS_DerDatensatzMussVorDemImportAngepasstWerden {
            get {
                return ResourceManager.GetString("RS_DerDatensatzMussVorDemImportAngepasstWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Datensatz wurde vollständig erkannt ähnelt.
        /// </summary>
        public static string RS_DerDatensatzWurdeVollständigErkannt {
            get {
                return ResourceManager.GetString("RS_DerDatensatzWurdeVollständigErkannt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der eingegebene Jahresstrombedarf kann nicht erreicht werden ähnelt.
        /// </summary>
        public static string RS_DerEingegebeneJahresstrombedarfKannNichtErreichtWerden {
            get {
                return ResourceManager.GetString("RS_DerEingegebeneJahresstrombedarfKannNichtErreichtWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der eingegebene Jahresstrombedarf wird überschritten ähnelt.
        /// </summary>
        public static string RS_DerEingegebeneJahresstrombedarfWirdUeberschritten {
            get {
                return ResourceManager.GetString("RS_DerEingegebeneJahresstrombedarfWirdUeberschritten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Investitionen pro Jahr ähnelt.
        /// </summary>
        public static string RS_DerInvestitionenProJahr {
            get {
                return ResourceManager.GetString("RS_DerInvestitionenProJahr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Kartenanbieter {0} ist zur zeit nicht erreichbar ähnelt.
        /// </summary>
        public static string RS_DerKartenanbieter0IstZurZeitNicht {
            get {
                return ResourceManager.GetString("RS_DerKartenanbieter0IstZurZeitNicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Kartenimport kann nicht verwendet werden ähnelt.
        /// </summary>
        public static string RS_DerKartenimportKannNichtVerwendetWerden {
            get {
                return ResourceManager.GetString("RS_DerKartenimportKannNichtVerwendetWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Kessel kann die notwendige Leistung liefern ähnelt.
        /// </summary>
        public static string RS_DerKesselKannDieNotwendigeLeistungLiefern {
            get {
                return ResourceManager.GetString("RS_DerKesselKannDieNotwendigeLeistungLiefern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Leistungsoptimierer ist nicht mehr modulintegriert ähnelt.
        /// </summary>
        public static string RS_DerLeistungsoptimiererIstNichtMehrModulintegriert {
            get {
                return ResourceManager.GetString("RS_DerLeistungsoptimiererIstNichtMehrModulintegriert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Leistungsoptimierer ist nun modulintegriert ähnelt.
        /// </summary>
        public static string RS_DerLeistungsoptimiererIstNunModulintegriert {
            get {
                return ResourceManager.GetString("RS_DerLeistungsoptimiererIstNunModulintegriert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Leistungsoptimierer kann nicht mehr an Fremdwechselrichter angeschlossen werden ähnelt.
        /// </summary>
        public static string RS_DerLeistungsoptimiererKannNichtMehrAnFremdwechselrichterAngeschlossenWerden {
            get {
                return ResourceManager.GetString("RS_DerLeistungsoptimiererKannNichtMehrAnFremdwechselrichterAngeschlossenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Leistungsoptimierer kann nun an einem Fremdwechselrichter angeschlossen werden ähnelt.
        /// </summary>
        public static string RS_DerLeistungsoptimiererKannNunAnEinemFremdwechselrichterAngeschlossenWerden {
            get {
                return ResourceManager.GetString("RS_DerLeistungsoptimiererKannNunAnEinemFremdwechselrichterAngeschlossenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der MPP-Tracker ist nicht belegt ähnelt.
        /// </summary>
        public static string RS_DerMPPTrackerIstNichtBelegt {
            get {
                return ResourceManager.GetString("RS_DerMPPTrackerIstNichtBelegt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Name darf nicht leer sein ähnelt.
        /// </summary>
        public static string RS_DerNameDarfNichtLeerSein {
            get {
                return ResourceManager.GetString("RS_DerNameDarfNichtLeerSein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Optimierer-Modus hat sich geändert ähnelt.
        /// </summary>
        public static string RS_DerOptimiererModusHatSichGearndert {
            get {
                return ResourceManager.GetString("RS_DerOptimiererModusHatSichGearndert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Pfad verweist auf ein Dropbox-Verzeichnis. Bitte prüfen Sie, ob Sie Zugang zu diesem Verzeichnis haben ähnelt.
        /// </summary>
        public static string RS_DerPfadVerweistAufEinDropboxVerzeichnisBittePruefenSieObSieZugangZuDiesemVerzeichnisHaben {
            get {
                return ResourceManager.GetString("RS_DerPfadVerweistAufEinDropboxVerzeichnisBittePruefenSieObSieZugangZuDiesemVerzeichnisHaben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Schaltplan konnte nicht erstellt werden ähnelt.
        /// </summary>
        public static string RS_DerSchaltplanKonnteNichtErstelltWerden {
            get {
                return ResourceManager.GetString("RS_DerSchaltplanKonnteNichtErstelltWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Server ist nicht erreichbar. Bitte ähnelt.
        /// </summary>
        public static string RS_DerServerIstNichtErreichbarBitte {
            get {
                return ResourceManager.GetString("RS_DerServerIstNichtErreichbarBitte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der spezifische Wärmebedarf ist sehr hoch ähnelt.
        /// </summary>
        public static string RS_DerSpezifischeWaermebedarfIstSehrHoch {
            get {
                return ResourceManager.GetString("RS_DerSpezifischeWaermebedarfIstSehrHoch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der spezifische Wärmebedarf ist sehr niedrig ähnelt.
        /// </summary>
        public static string RS_DerSpezifischeWaermebedarfIstSehrNiedrig {
            get {
                return ResourceManager.GetString("RS_DerSpezifischeWaermebedarfIstSehrNiedrig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Suchmaschienenanbieter ist nicht erreichbar ähnelt.
        /// </summary>
        public static string RS_DerSuchmaschienenAnbieterIstNichtErreichbar {
            get {
                return ResourceManager.GetString("RS_DerSuchmaschienenAnbieterIstNichtErreichbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Verlauf des Profils wird als Grundmuster für die Extrapolation verwendet ähnelt.
        /// </summary>
        public static string RS_DerVerlaufDesProfilsWirdAlsGrundmusterFuerDieExtrapolationVerwendet {
            get {
                return ResourceManager.GetString("RS_DerVerlaufDesProfilsWirdAlsGrundmusterFuerDieExtrapolationVerwendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Wert muss zwischen {0} und {1} liegen ähnelt.
        /// </summary>
        public static string RS_DerWertMussZwischenXUndYLiegen {
            get {
                return ResourceManager.GetString("RS_DerWertMussZwischenXUndYLiegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Zelltyp hat sich geändert ähnelt.
        /// </summary>
        public static string RS_DerZelltypHatSichGeaendert {
            get {
                return ResourceManager.GetString("RS_DerZelltypHatSichGeaendert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Detailliert ähnelt.
        /// </summary>
        public static string RS_Detailliert {
            get {
                return ResourceManager.GetString("RS_Detailliert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Detaillierte Auswahl ähnelt.
        /// </summary>
        public static string RS_DetaillierteAuswahl {
            get {
                return ResourceManager.GetString("RS_DetaillierteAuswahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dez ähnelt.
        /// </summary>
        public static string RS_Dez {
            get {
                return ResourceManager.GetString("RS_Dez", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dezember ähnelt.
        /// </summary>
        public static string RS_Dezember {
            get {
                return ResourceManager.GetString("RS_Dezember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dezimal- und Tausendertrennzeichen sind identisch ähnelt.
        /// </summary>
        public static string RS_DezimalUndTausenderTrennzeichenSindIdentisch {
            get {
                return ResourceManager.GetString("RS_DezimalUndTausenderTrennzeichenSindIdentisch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagramm ähnelt.
        /// </summary>
        public static string RS_Diagramm {
            get {
                return ResourceManager.GetString("RS_Diagramm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagrammbeschriftung in der Präsentation ähnelt.
        /// </summary>
        public static string RS_DiagrammbeschriftungInDerPraesentation {
            get {
                return ResourceManager.GetString("RS_DiagrammbeschriftungInDerPraesentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagramme in Präsentation ähnelt.
        /// </summary>
        public static string RS_DiagrammeInPraesentation {
            get {
                return ResourceManager.GetString("RS_DiagrammeInPraesentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagramm Erzeugungsbilanz jetzt auch bei Überschuss-Einspeisung ähnelt.
        /// </summary>
        public static string RS_DiagrammErzeugungsbilanzJetztAuchBeiUeberschussEinspeisung {
            get {
                return ResourceManager.GetString("RS_DiagrammErzeugungsbilanzJetztAuchBeiUeberschussEinspeisung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagramm löschen ähnelt.
        /// </summary>
        public static string RS_DiagrammLoeschen {
            get {
                return ResourceManager.GetString("RS_DiagrammLoeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagrammtyp ähnelt.
        /// </summary>
        public static string RS_Diagrammtyp {
            get {
                return ResourceManager.GetString("RS_Diagrammtyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF Datei ähnelt.
        /// </summary>
        public static string RS_DialogPDFFile {
            get {
                return ResourceManager.GetString("RS_DialogPDFFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dicke der Dämmung ähnelt.
        /// </summary>
        public static string RS_DickeDerDaemmung {
            get {
                return ResourceManager.GetString("RS_DickeDerDaemmung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Anzahl Tarifzeiten im Net-Metering-Verbraucher ( ähnelt.
        /// </summary>
        public static string RS_Die_Anzahl_Tarifzeiten_im_Net_Metering_Verbraucher___0___und_im_Net_Metering_Tarif___1___stimmen_nicht_überein {
            get {
                return ResourceManager.GetString("RS_Die_Anzahl_Tarifzeiten_im_Net_Metering_Verbraucher___0___und_im_Net_Metering_Tarif___1___stimmen_nicht_überein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Anzahl Wechselrichter vom Typ x muss ein Vielfaches von y sein ähnelt.
        /// </summary>
        public static string RS_Die_Anzahl_Wechselrichter_vom_Typ_x_muss_ein_Vielfaches_von_y_sein {
            get {
                return ResourceManager.GetString("RS_Die_Anzahl_Wechselrichter_vom_Typ_x_muss_ein_Vielfaches_von_y_sein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Enladezyklen ähnelt.
        /// </summary>
        public static string RS_Die_Enladezyklen1 {
            get {
                return ResourceManager.GetString("RS_Die_Enladezyklen1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die maximale Leistung in Strang {0} von {1} ist überschritten ähnelt.
        /// </summary>
        public static string RS_Die_maximale_Leistung_in_Strang_0__von__1__ist_überschritten {
            get {
                return ResourceManager.GetString("RS_Die_maximale_Leistung_in_Strang_0__von__1__ist_überschritten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Optimizer in Stang {0} sind nicht untereinander Kompatibel ähnelt.
        /// </summary>
        public static string RS_Die_Optimizer_in_Stang__0__sind_nicht_untereinander_Kompatibel {
            get {
                return ResourceManager.GetString("RS_Die_Optimizer_in_Stang__0__sind_nicht_untereinander_Kompatibel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die AC-Netz-Daten konnten nicht geladen werden ähnelt.
        /// </summary>
        public static string RS_DieAcNetzDatenKonntenNichtGeladenWerden {
            get {
                return ResourceManager.GetString("RS_DieAcNetzDatenKonntenNichtGeladenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Anwendung wird jetzt beendet ähnelt.
        /// </summary>
        public static string RS_DieAnwendungWirdJetztBeendet {
            get {
                return ResourceManager.GetString("RS_DieAnwendungWirdJetztBeendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Anzahl der Einspeisephasen hat sich geändert ähnelt.
        /// </summary>
        public static string RS_DieAnzahlDerEinspeisephasenHatSichGeaendert {
            get {
                return ResourceManager.GetString("RS_DieAnzahlDerEinspeisephasenHatSichGeaendert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Anzahl der MPP-Tracker hat sich geändert ähnelt.
        /// </summary>
        public static string RS_DieAnzahlDerMppTrackerHatSichGeaendert {
            get {
                return ResourceManager.GetString("RS_DieAnzahlDerMppTrackerHatSichGeaendert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Anzahl der Phasen hat sich geändert ähnelt.
        /// </summary>
        public static string RS_DieAnzahlDerPhasenHatSichGeaendert {
            get {
                return ResourceManager.GetString("RS_DieAnzahlDerPhasenHatSichGeaendert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Auswahlliste wurde aktualisiert ähnelt.
        /// </summary>
        public static string RS_DieAuswahllisteWurdeAktualisiert {
            get {
                return ResourceManager.GetString("RS_DieAuswahllisteWurdeAktualisiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Batteriekapazitäten können nicht 0 Sein ähnelt.
        /// </summary>
        public static string RS_DieBatteriekapazitaetenKoennenNicht0Sein {
            get {
                return ResourceManager.GetString("RS_DieBatteriekapazitaetenKoennenNicht0Sein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Batterien konnten nicht aus der Datenbank gelesen werden ähnelt.
        /// </summary>
        public static string RS_DieBatterienKonntenNichtAusDerDatenbankGelesenWerden {
            get {
                return ResourceManager.GetString("RS_DieBatterienKonntenNichtAusDerDatenbankGelesenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Batteriesysteme konnten nicht aus der Datenbank gelesen werden ähnelt.
        /// </summary>
        public static string RS_DieBatteriesystemeKonntenNichtAusDerDatenbankGelesenWerden {
            get {
                return ResourceManager.GetString("RS_DieBatteriesystemeKonntenNichtAusDerDatenbankGelesenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Batteriewechselrichter konnten nicht aus der Datenbank gelesen werden ähnelt.
        /// </summary>
        public static string RS_DieBatteriewechselrichterKonntenNichtAusDerDatenbankGelesenWerden {
            get {
                return ResourceManager.GetString("RS_DieBatteriewechselrichterKonntenNichtAusDerDatenbankGelesenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Benutzer_ID_ ist ungültig ähnelt.
        /// </summary>
        public static string RS_DieBenutzerID_IstUngueltig {
            get {
                return ResourceManager.GetString("RS_DieBenutzerID_IstUngueltig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die BenutzerID ist ungültig ähnelt.
        /// </summary>
        public static string RS_DieBenutzerIDIstUngueltig {
            get {
                return ResourceManager.GetString("RS_DieBenutzerIDIstUngueltig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Datei {0} konnte nicht geladen werden ähnelt.
        /// </summary>
        public static string RS_DieDatei_KonnteNichtGeladenWerden {
            get {
                return ResourceManager.GetString("RS_DieDatei_KonnteNichtGeladenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Datei existiert bereits ähnelt.
        /// </summary>
        public static string RS_DieDateiExistiertBereits {
            get {
                return ResourceManager.GetString("RS_DieDateiExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Datei kann nicht in dieser Progammversion geladen werden ähnelt.
        /// </summary>
        public static string RS_DieDateiKannNichtInDieserProgammversionGeladenWerden {
            get {
                return ResourceManager.GetString("RS_DieDateiKannNichtInDieserProgammversionGeladenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Datenbankabfrage war nicht erfolgreich. Wie möchten Sie fortfahren? ähnelt.
        /// </summary>
        public static string RS_DieDatenbankabfrageWarNichtErfolgreich_WieMoechtenSieFortfahren {
            get {
                return ResourceManager.GetString("RS_DieDatenbankabfrageWarNichtErfolgreich_WieMoechtenSieFortfahren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Datenbanken enthalten Datensätze in einer neueren Version, als im geladenen Projekt verwendet werden ähnelt.
        /// </summary>
        public static string RS_DieDatenbankenEnthaltenDatensaetzeInEinerNeuerenVersionAlsImGeladenenProjektVerwendetWerden {
            get {
                return ResourceManager.GetString("RS_DieDatenbankenEnthaltenDatensaetzeInEinerNeuerenVersionAlsImGeladenenProjektVerwendetW" +
                        "erden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die eingegebene Autonomiezeit ist zu hoch ähnelt.
        /// </summary>
        public static string RS_DieEingegebeneAutonomiezeitIstZuHoch {
            get {
                return ResourceManager.GetString("RS_DieEingegebeneAutonomiezeitIstZuHoch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Einstellungen zur Währung befinden sich in der Systemsteuerung. ähnelt.
        /// </summary>
        public static string RS_DieEinstellungenZurWaehrungBefindenSichInDerSystemsteuerung {
            get {
                return ResourceManager.GetString("RS_DieEinstellungenZurWaehrungBefindenSichInDerSystemsteuerung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die elektrischen Parameter haben sich geändert ähnelt.
        /// </summary>
        public static string RS_DieElektrischenParameterHabenSichGeaendert {
            get {
                return ResourceManager.GetString("RS_DieElektrischenParameterHabenSichGeaendert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Elektro-Fahrzeuge konnten nicht aus der Datenbank gelesen werden ähnelt.
        /// </summary>
        public static string RS_DieElektroFahrzeugeKonntenNichtAusDerDatenbankGelesenWerden {
            get {
                return ResourceManager.GetString("RS_DieElektroFahrzeugeKonntenNichtAusDerDatenbankGelesenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Email wurde erfolgreich versandt ähnelt.
        /// </summary>
        public static string RS_DieEmailWurdeErfolgreichVersandt {
            get {
                return ResourceManager.GetString("RS_DieEmailWurdeErfolgreichVersandt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Ergebnisse sind durch eine mathematische Modellrechnung der Firma ähnelt.
        /// </summary>
        public static string RS_DieErgebnisseSindDurchEineMathematischeModellrechnungDerFirma {
            get {
                return ResourceManager.GetString("RS_DieErgebnisseSindDurchEineMathematischeModellrechnungDerFirma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Ermittlung aller Verschaltungen kann eiinige Zeit dauern ähnelt.
        /// </summary>
        public static string RS_DieErmittlungAllerVerschaltungenKannEiinigeZeitDauern {
            get {
                return ResourceManager.GetString("RS_DieErmittlungAllerVerschaltungenKannEiinigeZeitDauern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die erste BenutzerId wird standardmäßig beim Erstellen neuer Datensätze verwendet ähnelt.
        /// </summary>
        public static string RS_DieErsteBenutzerIdWirdStandardmaeßigBeimErstellenNeuerDatensaetzeVerwendet {
            get {
                return ResourceManager.GetString("RS_DieErsteBenutzerIdWirdStandardmaeßigBeimErstellenNeuerDatensaetzeVerwendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Erträge beziehen sich auf letzte Simulation ähnelt.
        /// </summary>
        public static string RS_DieErtraegeBeziehenSichAufLetzteSimulation {
            get {
                return ResourceManager.GetString("RS_DieErtraegeBeziehenSichAufLetzteSimulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die folgenden Systemdateien fehlen ähnelt.
        /// </summary>
        public static string RS_DieFolgendenSystemdateienFehlen {
            get {
                return ResourceManager.GetString("RS_DieFolgendenSystemdateienFehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die geometrischen Parameter haben sich geändert ähnelt.
        /// </summary>
        public static string RS_DieGeometrischenParameterHabenSichGeaendert {
            get {
                return ResourceManager.GetString("RS_DieGeometrischenParameterHabenSichGeaendert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die im Projekt verwendete Vorlage ist nicht in Ihren Vorlagen enthalten. Sie existiert nur im Projekt ähnelt.
        /// </summary>
        public static string RS_DieImProjektVerwendeteVorlageIstNichtInIhrenVorlagenEnthalten_SieExistiertNurImProjekt {
            get {
                return ResourceManager.GetString("RS_DieImProjektVerwendeteVorlageIstNichtInIhrenVorlagenEnthalten_SieExistiertNurImProjekt" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die in PV*SOL 2019 oder früheren Versionen von ihnen erstellten Produkte oder Tarife können Sie über und so weiter ähnelt.
        /// </summary>
        public static string RS_DieInPVSOL2019OderFrueherenVersionenVonIhnenErstelltenProdukteOderTarifeKoennenSieUeberUndSoWeiter {
            get {
                return ResourceManager.GetString("RS_DieInPVSOL2019OderFrueherenVersionenVonIhnenErstelltenProdukteOderTarifeKoennenSieUebe" +
                        "rUndSoWeiter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die installierte Version von PV*SOL ist auf dem neuesten Stand ähnelt.
        /// </summary>
        public static string RS_DieInstallierteVersionVonPVSOLIstAufDemNeuestesStand {
            get {
                return ResourceManager.GetString("RS_DieInstallierteVersionVonPVSOLIstAufDemNeuestesStand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Kriterien gehen gewichtet in die Güte ein ähnelt.
        /// </summary>
        public static string RS_DieKriterienGehenGewichtetInDieGüteEin {
            get {
                return ResourceManager.GetString("RS_DieKriterienGehenGewichtetInDieGüteEin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Ladeleistung des Fahrzeugs in Gruppe {0} liegt unterhalb der Mindestladeleistung ähnelt.
        /// </summary>
        public static string RS_DieLadeleistungDesFahrzeugsInGruppeXyLiegtUnterhalbDerMindestladeleistung {
            get {
                return ResourceManager.GetString("RS_DieLadeleistungDesFahrzeugsInGruppeXyLiegtUnterhalbDerMindestladeleistung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Ladetechnik hat sich geändert ähnelt.
        /// </summary>
        public static string RS_DieLadetechnikHatSichGeaendert {
            get {
                return ResourceManager.GetString("RS_DieLadetechnikHatSichGeaendert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Leistungsoptimierer konnten nicht aus der Datenbank gelesen werden ähnelt.
        /// </summary>
        public static string RS_DieLeistungsoptimiererKonntenNichtAusDerDatenbankGelesenWerden {
            get {
                return ResourceManager.GetString("RS_DieLeistungsoptimiererKonntenNichtAusDerDatenbankGelesenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die maximale Anzahl Geräte pro Phase hat sich geändert ähnelt.
        /// </summary>
        public static string RS_DieMaximaleAnzahlGeraeteProPhaseHatSichGeaendert {
            get {
                return ResourceManager.GetString("RS_DieMaximaleAnzahlGeraeteProPhaseHatSichGeaendert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die neue Version von PV*SOL hält viele Neuerungen bereit ähnelt.
        /// </summary>
        public static string RS_DieNeueVersionVonPVSOLHaeltVieleNeuerungenBereit {
            get {
                return ResourceManager.GetString("RS_DieNeueVersionVonPVSOLHaeltVieleNeuerungenBereit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Phasendifferenz zwischen den Wechselrichtern (Schieflast) überschreitet das Maximum ähnelt.
        /// </summary>
        public static string RS_DiePhasendifferenzZwischenDenWechselrichternSchieflastUeberschreitetDasMaximum {
            get {
                return ResourceManager.GetString("RS_DiePhasendifferenzZwischenDenWechselrichternSchieflastUeberschreitetDasMaximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Präsentation kann nicht erzeugt werden ähnelt.
        /// </summary>
        public static string RS_DiePraesentationKannNichtErzeugtWerden {
            get {
                return ResourceManager.GetString("RS_DiePraesentationKannNichtErzeugtWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Projektdatei enthält eine 3D-Planung und kann nur in PV*SOLpremium geladen werden ähnelt.
        /// </summary>
        public static string RS_DieProjektdateiEnthaeltEine3DPlanungUndKannNurInPVSOLpremiumGeladenWerden {
            get {
                return ResourceManager.GetString("RS_DieProjektdateiEnthaeltEine3DPlanungUndKannNurInPVSOLpremiumGeladenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Projektdatei wurde in einer neueren Programmversion gespeichert und kann in dieser Programmversion nicht mehr geladen werden ähnelt.
        /// </summary>
        public static string RS_DieProjektdateiWurdeInEinerNeuerenProgrammversionGespeichertUndKannInDieserProgrammversionNichtMehrGeladenWerden {
            get {
                return ResourceManager.GetString("RS_DieProjektdateiWurdeInEinerNeuerenProgrammversionGespeichertUndKannInDieserProgrammversionNichtMehrGeladenWerden" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Projekteinstellung weicht von der Vorlage ab ähnelt.
        /// </summary>
        public static string RS_DieProjekteinstellungWeichtVonDerVorlageAb {
            get {
                return ResourceManager.GetString("RS_DieProjekteinstellungWeichtVonDerVorlageAb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die PV-Module können nicht importiert werden ähnelt.
        /// </summary>
        public static string RS_DiePVModuleKoennenNichtImportiertWerden {
            get {
                return ResourceManager.GetString("RS_DiePVModuleKoennenNichtImportiertWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die PV-Module konnten nicht aus der Datenbank gelesen werden ähnelt.
        /// </summary>
        public static string RS_DiePVModuleKonntenNichtAusDerDatenbankGelesenWerden {
            get {
                return ResourceManager.GetString("RS_DiePVModuleKonntenNichtAusDerDatenbankGelesenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die PVSOL-OnlineDatenbanken(k)_wurde aktualisiert ähnelt.
        /// </summary>
        public static string RS_DiePvsolOnlineDatenbankenkWurdeAktualisiert {
            get {
                return ResourceManager.GetString("RS_DiePvsolOnlineDatenbankenkWurdeAktualisiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die PVSOL-Online-Datenbanken sind nicht erreichbar ähnelt.
        /// </summary>
        public static string RS_DiePVSOLOnlineDatenbankenSindNichtErreichbar {
            get {
                return ResourceManager.GetString("RS_DiePVSOLOnlineDatenbankenSindNichtErreichbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die PVSOL-Online-Datenbanken sind wieder erreichbar ähnelt.
        /// </summary>
        public static string RS_DiePVSOLOnlineDatenbankenSindWiederErreichbar {
            get {
                return ResourceManager.GetString("RS_DiePVSOLOnlineDatenbankenSindWiederErreichbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Einstellung kann in den Optionen unter Datenbanken rückgängig gemacht werden ähnelt.
        /// </summary>
        public static string RS_DieseEinstellungKannInDenOptionenUnterDatenbankenRueckgaengigGemachtWerden {
            get {
                return ResourceManager.GetString("RS_DieseEinstellungKannInDenOptionenUnterDatenbankenRueckgaengigGemachtWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Fehlermeldung finden Sie auch im Bereich Meldungen unten im Programm ähnelt.
        /// </summary>
        public static string RS_DieseFehlermeldungFindenSieAuchImBereichMeldungenUntenImProgramm {
            get {
                return ResourceManager.GetString("RS_DieseFehlermeldungFindenSieAuchImBereichMeldungenUntenImProgramm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Funktionen im Dialog aktivieren ähnelt.
        /// </summary>
        public static string RS_DieseFunktionenImDialogAktivieren {
            get {
                return ResourceManager.GetString("RS_DieseFunktionenImDialogAktivieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Funktion ist in der Demoversion nicht verfügbar. ähnelt.
        /// </summary>
        public static string rs_DieseFunktionIstInDerDemoversionNichtVerfuegbar {
            get {
                return ResourceManager.GetString("rs_DieseFunktionIstInDerDemoversionNichtVerfuegbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diesel ähnelt.
        /// </summary>
        public static string RS_Diesel {
            get {
                return ResourceManager.GetString("RS_Diesel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Meldung nicht mehr anzeigen ähnelt.
        /// </summary>
        public static string RS_DieseMeldungNichtMehrAnzeigen {
            get {
                return ResourceManager.GetString("RS_DieseMeldungNichtMehrAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dieser Vorgang kann nicht rückgängig gemacht werden ähnelt.
        /// </summary>
        public static string RS_DieserVorgangKannNichtRueckgaengigGemachtWerden {
            get {
                return ResourceManager.GetString("RS_DieserVorgangKannNichtRueckgaengigGemachtWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dieser Wert würde zu einer ungültigen Kennlinie auf der DC-Seite führen ähnelt.
        /// </summary>
        public static string RS_DieserWertWuerdeZuEinerUngueltigenKennlinieAufDerDcSeiteFuehren {
            get {
                return ResourceManager.GetString("RS_DieserWertWuerdeZuEinerUngueltigenKennlinieAufDerDcSeiteFuehren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dieses Feature ist nur in PV*SOL premium verfügbar ähnelt.
        /// </summary>
        public static string RS_DiesesFeatureIstNurInPvsolPremiumVerfuegbar {
            get {
                return ResourceManager.GetString("RS_DiesesFeatureIstNurInPvsolPremiumVerfuegbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Skalierung wurde geändert ähnelt.
        /// </summary>
        public static string RS_DieSkalierungWurdeGeaendert {
            get {
                return ResourceManager.GetString("RS_DieSkalierungWurdeGeaendert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Softwarewartung umfasst sämtliche Programm- und Datenbankupdates... ähnelt.
        /// </summary>
        public static string RS_DieSoftwareWartungUmfasstSaemtlicheProgrammUndDatenbankupdates_soArbeitenSieKuenftig {
            get {
                return ResourceManager.GetString("RS_DieSoftwareWartungUmfasstSaemtlicheProgrammUndDatenbankupdates_soArbeitenSieKuenftig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Tarife konnten nicht aus der Datenbank gelesen werden ähnelt.
        /// </summary>
        public static string RS_DieTarifeKonntenNichtAusDerDatenbankGelesenWerden {
            get {
                return ResourceManager.GetString("RS_DieTarifeKonntenNichtAusDerDatenbankGelesenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Wechselrichter können nicht importiert werden ähnelt.
        /// </summary>
        public static string RS_DieWechselrichterKoennenNichtImportiertWerden {
            get {
                return ResourceManager.GetString("RS_DieWechselrichterKoennenNichtImportiertWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Wechselrichter konnten nicht aus der Datenbank gelesen werden ähnelt.
        /// </summary>
        public static string RS_DieWechselrichterKonntenNichtAusDerDatenbankGelesenWerden {
            get {
                return ResourceManager.GetString("RS_DieWechselrichterKonntenNichtAusDerDatenbankGelesenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Winkel sind zu Illustrationszwecken ähnelt.
        /// </summary>
        public static string RS_DieWinkelSindZuIllustrationszwecken {
            get {
                return ResourceManager.GetString("RS_DieWinkelSindZuIllustrationszwecken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die zu importierende Vorlage ist bereits in Ihren Vorlagen enthalten ähnelt.
        /// </summary>
        public static string RS_DieZuImportierendeVorlageIstBereitsInIhrenVorlagenEnthalten {
            get {
                return ResourceManager.GetString("RS_DieZuImportierendeVorlageIstBereitsInIhrenVorlagenEnthalten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Zusatzgeneratoren konnten nicht aus der Datenbank gelesen werden ähnelt.
        /// </summary>
        public static string RS_DieZusatzgeneratorenKonntenNichtAusDerDatenbankGelesenWerden {
            get {
                return ResourceManager.GetString("RS_DieZusatzgeneratorenKonntenNichtAusDerDatenbankGelesenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Differenz Dimensionierungsfaktoren: möglichst klein ähnelt.
        /// </summary>
        public static string RS_DifferenzDimensionierungsfaktoren_moeglichstKlein {
            get {
                return ResourceManager.GetString("RS_DifferenzDimensionierungsfaktoren_moeglichstKlein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diffusabschattung ähnelt.
        /// </summary>
        public static string RS_Diffusabschattung {
            get {
                return ResourceManager.GetString("RS_Diffusabschattung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diffusanteil ähnelt.
        /// </summary>
        public static string RS_Diffusanteil {
            get {
                return ResourceManager.GetString("RS_Diffusanteil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BRL - ähnelt.
        /// </summary>
        public static string RS_DiffuseModel_BRL {
            get {
                return ResourceManager.GetString("RS_DiffuseModel_BRL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BRL 2010 - ähnelt.
        /// </summary>
        public static string RS_DiffuseModel_BRL2010 {
            get {
                return ResourceManager.GetString("RS_DiffuseModel_BRL2010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erbs-Kleinm-Duffie ähnelt.
        /// </summary>
        public static string RS_DiffuseModel_ErbsKleinDuffie {
            get {
                return ResourceManager.GetString("RS_DiffuseModel_ErbsKleinDuffie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hofmann ähnelt.
        /// </summary>
        public static string RS_DiffuseModel_Hofmann {
            get {
                return ResourceManager.GetString("RS_DiffuseModel_Hofmann", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Orgill-Hollands ähnelt.
        /// </summary>
        public static string RS_DiffuseModel_OrgillHollands {
            get {
                return ResourceManager.GetString("RS_DiffuseModel_OrgillHollands", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Perez-Ineichen ähnelt.
        /// </summary>
        public static string RS_DiffuseModel_PerezIneichen {
            get {
                return ResourceManager.GetString("RS_DiffuseModel_PerezIneichen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reindl - Red (1990) ähnelt.
        /// </summary>
        public static string RS_DiffuseModel_ReindlRed {
            get {
                return ResourceManager.GetString("RS_DiffuseModel_ReindlRed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skartveit ähnelt.
        /// </summary>
        public static string RS_DiffuseModel_Skartveit {
            get {
                return ResourceManager.GetString("RS_DiffuseModel_Skartveit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diffusstrahlung Gen. ähnelt.
        /// </summary>
        public static string RS_DiffusstrahlungGen {
            get {
                return ResourceManager.GetString("RS_DiffusstrahlungGen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diffusstrahlung Hor. ähnelt.
        /// </summary>
        public static string RS_DiffusstrahlungHor {
            get {
                return ResourceManager.GetString("RS_DiffusstrahlungHor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diffus- und Direktstrahlungswerte aufzeichnen ähnelt.
        /// </summary>
        public static string RS_DiffusUndDirektstrahlungswerteAufzeichnen {
            get {
                return ResourceManager.GetString("RS_DiffusUndDirektstrahlungswerteAufzeichnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dimensionierung ähnelt.
        /// </summary>
        public static string RS_Dimensionierung {
            get {
                return ResourceManager.GetString("RS_Dimensionierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dimensionierungsfaktor ähnelt.
        /// </summary>
        public static string RS_Dimensionierungsfaktor {
            get {
                return ResourceManager.GetString("RS_Dimensionierungsfaktor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dimensionierungsfaktor des Wechselrichters ähnelt.
        /// </summary>
        public static string RS_Dimensionierungsfaktor_des_Wechselrichters_prozent {
            get {
                return ResourceManager.GetString("RS_Dimensionierungsfaktor_des_Wechselrichters_prozent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dimensionierungsfaktor aus Klimadaten und Modulneigung berechnen ähnelt.
        /// </summary>
        public static string RS_DimensionierungsfaktorAusKlimadatenUndModulneigungBerechnen {
            get {
                return ResourceManager.GetString("RS_DimensionierungsfaktorAusKlimadatenUndModulneigungBerechnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dimensionierungsfaktoren: möglichst nahe ähnelt.
        /// </summary>
        public static string RS_Dimensionierungsfaktoren_moeglichstNahX {
            get {
                return ResourceManager.GetString("RS_Dimensionierungsfaktoren_moeglichstNahX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dimensionierungsfaktor (in %) ähnelt.
        /// </summary>
        public static string RS_DimensionierungsfaktorInProzent {
            get {
                return ResourceManager.GetString("RS_DimensionierungsfaktorInProzent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Dimensionierungsfaktor kann in Ländern wie den USA nur ein wenig optimiert werden. Vorteile bringt oft eine genauere Klimadatenbasis (Minutenwerte) ähnelt.
        /// </summary>
        public static string RS_DimFaktorBesserMitMinutenwerten {
            get {
                return ResourceManager.GetString("RS_DimFaktorBesserMitMinutenwerten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DIN A0 ähnelt.
        /// </summary>
        public static string RS_DINA0 {
            get {
                return ResourceManager.GetString("RS_DINA0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DIN A1 ähnelt.
        /// </summary>
        public static string RS_DINA1 {
            get {
                return ResourceManager.GetString("RS_DINA1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DIN A2 ähnelt.
        /// </summary>
        public static string RS_DINA2 {
            get {
                return ResourceManager.GetString("RS_DINA2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DIN A3 ähnelt.
        /// </summary>
        public static string RS_DINA3 {
            get {
                return ResourceManager.GetString("RS_DINA3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DIN A4 ähnelt.
        /// </summary>
        public static string RS_DINA4 {
            get {
                return ResourceManager.GetString("RS_DINA4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Direkter Eigenverbrauch ähnelt.
        /// </summary>
        public static string RS_Direkter_Eigenverbrauch {
            get {
                return ResourceManager.GetString("RS_Direkter_Eigenverbrauch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Direktsabschattung kurze Seite ähnelt.
        /// </summary>
        public static string RS_DirektsabschattungKurzeSeite {
            get {
                return ResourceManager.GetString("RS_DirektsabschattungKurzeSeite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Direktsabschattung lange Seite ähnelt.
        /// </summary>
        public static string RS_DirektsabschattungLangeSeite {
            get {
                return ResourceManager.GetString("RS_DirektsabschattungLangeSeite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Direktstrahlung Gen. ähnelt.
        /// </summary>
        public static string RS_DirektstrahlungGen {
            get {
                return ResourceManager.GetString("RS_DirektstrahlungGen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Distanz zu Klimastandort ähnelt.
        /// </summary>
        public static string RS_DistanzZuKlimastandort {
            get {
                return ResourceManager.GetString("RS_DistanzZuKlimastandort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Di ähnelt.
        /// </summary>
        public static string RS_DiWochentag {
            get {
                return ResourceManager.GetString("RS_DiWochentag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string RS_Dokumentation {
            get {
                return ResourceManager.GetString("RS_Dokumentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentenart ähnelt.
        /// </summary>
        public static string RS_Dokumentenart {
            get {
                return ResourceManager.GetString("RS_Dokumentenart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentvorlage ähnelt.
        /// </summary>
        public static string RS_Dokumentvorlage {
            get {
                return ResourceManager.GetString("RS_Dokumentvorlage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 25 Häuser mit Produktionsanlagen ähnelt.
        /// </summary>
        public static string RS_DorfMitProduktionsanlagen {
            get {
                return ResourceManager.GetString("RS_DorfMitProduktionsanlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 10 Häuser ohne Produktionsanlagen ähnelt.
        /// </summary>
        public static string RS_DorfOhneProduktionsanlagen {
            get {
                return ResourceManager.GetString("RS_DorfOhneProduktionsanlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die .Net-Framework Version ähnelt.
        /// </summary>
        public static string RS_DotnetFrameworkVersion {
            get {
                return ResourceManager.GetString("RS_DotnetFrameworkVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Do ähnelt.
        /// </summary>
        public static string RS_DoWochentag {
            get {
                return ResourceManager.GetString("RS_DoWochentag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drehbegrenzungswinkel Ausrichtung ähnelt.
        /// </summary>
        public static string RS_DrehbegrenzungAzimuth {
            get {
                return ResourceManager.GetString("RS_DrehbegrenzungAzimuth", resourceCulture);
            }
        }
    }
}
