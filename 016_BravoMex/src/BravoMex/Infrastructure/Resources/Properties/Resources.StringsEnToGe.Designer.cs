namespace BravoMex.Infrastructure.Resources.Properties {
    public partial class Resources {
        
        public static string RS_EntladeleistungInKw {
            get {
                return ResourceManager.GetString("RS_EntladeleistungInKw", resourceCulture);
            }
        }
        
        public static string RS_EntladeleistungKleinerAlsNennleistung {
            get {
                return ResourceManager.GetString("RS_EntladeleistungKleinerAlsNennleistung", resourceCulture);
            }
        }
        
        public static string RS_EntLadeleistungMax {
            get {
                return ResourceManager.GetString("RS_EntLadeleistungMax", resourceCulture);
            }
        }
        
        public static string RS_EntladeleistungMaxInKw {
            get {
                return ResourceManager.GetString("RS_EntladeleistungMaxInKw", resourceCulture);
            }
        }
        
        public static string RS_EntladenZurVerbrauchsdeckung {
            get {
                return ResourceManager.GetString("RS_EntladenZurVerbrauchsdeckung", resourceCulture);
            }
        }
        
        public static string RS_Entladewirkungsgrad {
            get {
                return ResourceManager.GetString("RS_Entladewirkungsgrad", resourceCulture);
            }
        }
        
        public static string RS_Entladezyklen {
            get {
                return ResourceManager.GetString("RS_Entladezyklen", resourceCulture);
            }
        }
        
        public static string RS_EntladezyklenBeiDod20 {
            get {
                return ResourceManager.GetString("RS_EntladezyklenBeiDod20", resourceCulture);
            }
        }
        
        public static string RS_EntladezyklenBeiDod40 {
            get {
                return ResourceManager.GetString("RS_EntladezyklenBeiDod40", resourceCulture);
            }
        }
        
        public static string RS_EntladezyklenBeiDod60 {
            get {
                return ResourceManager.GetString("RS_EntladezyklenBeiDod60", resourceCulture);
            }
        }
        
        public static string RS_EntladezyklenBeiDod80 {
            get {
                return ResourceManager.GetString("RS_EntladezyklenBeiDod80", resourceCulture);
            }
        }
        
        public static string RS_EntladezyklenBerechnen {
            get {
                return ResourceManager.GetString("RS_EntladezyklenBerechnen", resourceCulture);
            }
        }
        
        public static string RS_EntladungstiefeDOD {
            get {
                return ResourceManager.GetString("RS_EntladungstiefeDOD", resourceCulture);
            }
        }
        
        public static string RS_EntladungstiefeDODinProzent {
            get {
                return ResourceManager.GetString("RS_EntladungstiefeDODinProzent", resourceCulture);
            }
        }
        
        public static string RS_Entschuldigung {
            get {
                return ResourceManager.GetString("RS_Entschuldigung", resourceCulture);
            }
        }
        
        public static string RS_Erdung {
            get {
                return ResourceManager.GetString("RS_Erdung", resourceCulture);
            }
        }
        
        public static string RS_ErfolgreichErstellt {
            get {
                return ResourceManager.GetString("RS_ErfolgreichErstellt", resourceCulture);
            }
        }
        
        public static string RS_Ergebnisdiagramme {
            get {
                return ResourceManager.GetString("RS_Ergebnisdiagramme", resourceCulture);
            }
        }
        
        public static string rs_ErgebnisdiagrammeAusDiagrammeditor {
            get {
                return ResourceManager.GetString("rs_ErgebnisdiagrammeAusDiagrammeditor", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisNachSteuern {
            get {
                return ResourceManager.GetString("RS_ErgebnisNachSteuern", resourceCulture);
            }
        }
        
        public static string RS_Ergebnisse {
            get {
                return ResourceManager.GetString("RS_Ergebnisse", resourceCulture);
            }
        }
        
        public static string RS_Ergebnisse_pro_Modulflaeche {
            get {
                return ResourceManager.GetString("RS_Ergebnisse_pro_Modulflaeche", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisVorSteuern {
            get {
                return ResourceManager.GetString("RS_ErgebnisVorSteuern", resourceCulture);
            }
        }
        
        public static string RS_Erhaltungsladung {
            get {
                return ResourceManager.GetString("RS_Erhaltungsladung", resourceCulture);
            }
        }
        
        public static string RS_ErhoehungLeerlaufspannungVorStabilisierung {
            get {
                return ResourceManager.GetString("RS_ErhoehungLeerlaufspannungVorStabilisierung", resourceCulture);
            }
        }
        
        public static string RS_ErhoehungLeerlaufspannungVorStabilisierungInProzent {
            get {
                return ResourceManager.GetString("RS_ErhoehungLeerlaufspannungVorStabilisierungInProzent", resourceCulture);
            }
        }
        
        public static string rs_Erlöse_und_Einsparungen {
            get {
                return ResourceManager.GetString("rs_Erlöse_und_Einsparungen", resourceCulture);
            }
        }
        
        public static string RS_ErmittelnSieDiePassendenBatterienDurchKlickenAufLtLt {
            get {
                return ResourceManager.GetString("RS_ErmittelnSieDiePassendenBatterienDurchKlickenAufLtLt", resourceCulture);
            }
        }
        
        public static string RS_ErmittelnSieDiePassendenBatterieWechselrichterDurch {
            get {
                return ResourceManager.GetString("RS_ErmittelnSieDiePassendenBatterieWechselrichterDurch", resourceCulture);
            }
        }
        
        public static string RS_ErneutVersuchen {
            get {
                return ResourceManager.GetString("RS_ErneutVersuchen", resourceCulture);
            }
        }
        
        public static string rs_Ersparnis {
            get {
                return ResourceManager.GetString("rs_Ersparnis", resourceCulture);
            }
        }
        
        public static string rs_Ersparnisse_Auto {
            get {
                return ResourceManager.GetString("rs_Ersparnisse_Auto", resourceCulture);
            }
        }
        
        public static string rs_Ersparnisse_Verbrauch {
            get {
                return ResourceManager.GetString("rs_Ersparnisse_Verbrauch", resourceCulture);
            }
        }
        
        public static string RS_ErsparnisseEmErstenJahr {
            get {
                return ResourceManager.GetString("RS_ErsparnisseEmErstenJahr", resourceCulture);
            }
        }
        
        public static string RS_ErstellenDerVerschaltungsmoeglichkeitenProWechselrichter {
            get {
                return ResourceManager.GetString("RS_ErstellenDerVerschaltungsmoeglichkeitenProWechselrichter", resourceCulture);
            }
        }
        
        public static string RS_ErstellenVonBeliebigVielenBatSysGruppen {
            get {
                return ResourceManager.GetString("RS_ErstellenVonBeliebigVielenBatSysGruppen", resourceCulture);
            }
        }
        
        public static string RS_Erstellt_duch {
            get {
                return ResourceManager.GetString("RS_Erstellt_duch", resourceCulture);
            }
        }
        
        public static string RS_Erstellt_mit {
            get {
                return ResourceManager.GetString("RS_Erstellt_mit", resourceCulture);
            }
        }
        
        public static string RS_ErstelltAm {
            get {
                return ResourceManager.GetString("RS_ErstelltAm", resourceCulture);
            }
        }
        
        public static string RS_ErtragsminderungDurchAbschattung {
            get {
                return ResourceManager.GetString("RS_ErtragsminderungDurchAbschattung", resourceCulture);
            }
        }
        
        public static string RS_ErtragsprognoseAlleWR {
            get {
                return ResourceManager.GetString("RS_ErtragsprognoseAlleWR", resourceCulture);
            }
        }
        
        public static string RS_Erweitert {
            get {
                return ResourceManager.GetString("RS_Erweitert", resourceCulture);
            }
        }
        
        public static string RS_ErweiterteSimulationsergebnisse {
            get {
                return ResourceManager.GetString("RS_ErweiterteSimulationsergebnisse", resourceCulture);
            }
        }
        
        public static string RS_Erweiterung {
            get {
                return ResourceManager.GetString("RS_Erweiterung", resourceCulture);
            }
        }
        
        public static string rs_Erzeugungsbilanz {
            get {
                return ResourceManager.GetString("rs_Erzeugungsbilanz", resourceCulture);
            }
        }
        
        public static string RS_ErzeugungszaehlerVorhanden {
            get {
                return ResourceManager.GetString("RS_ErzeugungszaehlerVorhanden", resourceCulture);
            }
        }
        
        public static string RS_Es_können_nur_Klimadatensätze_aus_dem_Land__0__geladen_werden {
            get {
                return ResourceManager.GetString("RS_Es_können_nur_Klimadatensätze_aus_dem_Land__0__geladen_werden", resourceCulture);
            }
        }
        
        public static string RS_EsDuerfenNunNurNochWechselrichterMitTransformatorAngeschlossenWerden {
            get {
                return ResourceManager.GetString("RS_EsDuerfenNunNurNochWechselrichterMitTransformatorAngeschlossenWerden", resourceCulture);
            }
        }
        
        public static string RS_EsGeltenDieGarantiebestimmungenDerJeweiligenHersteller {
            get {
                return ResourceManager.GetString("RS_EsGeltenDieGarantiebestimmungenDerJeweiligenHersteller", resourceCulture);
            }
        }
        
        public static string RS_EsGibtMehrParalleleStringsAlsEingaengeAmWrBitteAufKabelseitePruefen {
            get {
                return ResourceManager.GetString("RS_EsGibtMehrParalleleStringsAlsEingaengeAmWrBitteAufKabelseitePruefen", resourceCulture);
            }
        }
        
        public static string RS_EsIstEineDatenbankMitEinerAktuellerenVersionVorhanden {
            get {
                return ResourceManager.GetString("RS_EsIstEineDatenbankMitEinerAktuellerenVersionVorhanden", resourceCulture);
            }
        }
        
        public static string RS_EsIstEinNeuesKostenfreiesRelease {
            get {
                return ResourceManager.GetString("RS_EsIstEinNeuesKostenfreiesRelease", resourceCulture);
            }
        }
        
        public static string RS_EsIstEinProblemAufgetreten {
            get {
                return ResourceManager.GetString("RS_EsIstEinProblemAufgetreten", resourceCulture);
            }
        }
        
        public static string RS_EsKoennenNurZalbeRaLeistungsoptimiererAutomatischVerschaltetWerden {
            get {
                return ResourceManager.GetString("RS_EsKoennenNurZalbeRaLeistungsoptimiererAutomatischVerschaltetWerden", resourceCulture);
            }
        }
        
        public static string RS_EsTratEinNichtbehandelterFehlerImKartentoolAuf {
            get {
                return ResourceManager.GetString("RS_EsTratEinNichtbehandelterFehlerImKartentoolAuf", resourceCulture);
            }
        }
        
        public static string RS_EsWerdenAlleVersionenDesDatensatzesGeloescht {
            get {
                return ResourceManager.GetString("RS_EsWerdenAlleVersionenDesDatensatzesGeloescht", resourceCulture);
            }
        }
        
        public static string RS_EsWerdenStandardwerteFuerDasAcNetzUndTarifeDesGewaehltenLandesGeladen {
            get {
                return ResourceManager.GetString("RS_EsWerdenStandardwerteFuerDasAcNetzUndTarifeDesGewaehltenLandesGeladen", resourceCulture);
            }
        }
        
        public static string RS_EsWurdeEineGeeigneteDatenbankGefunden {
            get {
                return ResourceManager.GetString("RS_EsWurdeEineGeeigneteDatenbankGefunden", resourceCulture);
            }
        }
        
        public static string RS_EsWurdeKeineAdresseZumKartenmittelPunktGefunden {
            get {
                return ResourceManager.GetString("RS_EsWurdeKeineAdresseZumKartenmittelPunktGefunden", resourceCulture);
            }
        }
        
        public static string RS_EsWurdenKeineAenderungenVorgenommen {
            get {
                return ResourceManager.GetString("RS_EsWurdenKeineAenderungenVorgenommen", resourceCulture);
            }
        }
        
        public static string RS_EsWurdenKeinePassendenWechselrichterkonfigurationenErmittelt {
            get {
                return ResourceManager.GetString("RS_EsWurdenKeinePassendenWechselrichterkonfigurationenErmittelt", resourceCulture);
            }
        }
        
        public static string RS_EsWurdeNochKeineBatterieAusgewaehlt {
            get {
                return ResourceManager.GetString("RS_EsWurdeNochKeineBatterieAusgewaehlt", resourceCulture);
            }
        }
        
        public static string RS_eta_Kennlinien {
            get {
                return ResourceManager.GetString("RS_eta_Kennlinien", resourceCulture);
            }
        }
        
        public static string RS_EtaDcDcNenn {
            get {
                return ResourceManager.GetString("RS_EtaDcDcNenn", resourceCulture);
            }
        }
        
        public static string RS_Evaluieren {
            get {
                return ResourceManager.GetString("RS_Evaluieren", resourceCulture);
            }
        }
        
        public static string RS_EventuellWirdPvsolVonIhremAntivirusprogrammBlockiert {
            get {
                return ResourceManager.GetString("RS_EventuellWirdPvsolVonIhremAntivirusprogrammBlockiert", resourceCulture);
            }
        }
        
        public static string RS_Exponentiell {
            get {
                return ResourceManager.GetString("RS_Exponentiell", resourceCulture);
            }
        }
        
        public static string RS_Export {
            get {
                return ResourceManager.GetString("RS_Export", resourceCulture);
            }
        }
        
        public static string RS_ExportDerSimulationsergebnisse {
            get {
                return ResourceManager.GetString("RS_ExportDerSimulationsergebnisse", resourceCulture);
            }
        }
        
        public static string RS_ExportiereCsvDatei {
            get {
                return ResourceManager.GetString("RS_ExportiereCsvDatei", resourceCulture);
            }
        }
        
        public static string RS_ExportiereCsvDaten {
            get {
                return ResourceManager.GetString("RS_ExportiereCsvDaten", resourceCulture);
            }
        }
        
        public static string RS_Exportieren {
            get {
                return ResourceManager.GetString("RS_Exportieren", resourceCulture);
            }
        }
        
        public static string RS_ExportNachExcel {
            get {
                return ResourceManager.GetString("RS_ExportNachExcel", resourceCulture);
            }
        }
        
        public static string RS_Extrapolation {
            get {
                return ResourceManager.GetString("RS_Extrapolation", resourceCulture);
            }
        }
        
        public static string RS_ExtrapolationDesKurzzeitprofils {
            get {
                return ResourceManager.GetString("RS_ExtrapolationDesKurzzeitprofils", resourceCulture);
            }
        }
        
        public static string rs_Fahrkosten_mit_PV {
            get {
                return ResourceManager.GetString("rs_Fahrkosten_mit_PV", resourceCulture);
            }
        }
        
        public static string rs_Fahrkosten_ohne_PV {
            get {
                return ResourceManager.GetString("rs_Fahrkosten_ohne_PV", resourceCulture);
            }
        }
        
        public static string RS_FahrleistungProJahr {
            get {
                return ResourceManager.GetString("RS_FahrleistungProJahr", resourceCulture);
            }
        }
        
        public static string RS_Fahrzeug {
            get {
                return ResourceManager.GetString("RS_Fahrzeug", resourceCulture);
            }
        }
        
        public static string RS_Faktor {
            get {
                return ResourceManager.GetString("RS_Faktor", resourceCulture);
            }
        }
        
        public static string RS_Farbe {
            get {
                return ResourceManager.GetString("RS_Farbe", resourceCulture);
            }
        }
        
        public static string RS_Farboptionen {
            get {
                return ResourceManager.GetString("RS_Farboptionen", resourceCulture);
            }
        }
        
        public static string RS_Favorit {
            get {
                return ResourceManager.GetString("RS_Favorit", resourceCulture);
            }
        }
        
        public static string RS_Favoriten {
            get {
                return ResourceManager.GetString("RS_Favoriten", resourceCulture);
            }
        }
        
        public static string RS_Favoritenverwaltung {
            get {
                return ResourceManager.GetString("RS_Favoritenverwaltung", resourceCulture);
            }
        }
        
        public static string RS_Fax {
            get {
                return ResourceManager.GetString("RS_Fax", resourceCulture);
            }
        }
        
        public static string RS_Feb {
            get {
                return ResourceManager.GetString("RS_Feb", resourceCulture);
            }
        }
        
        public static string RS_Februar {
            get {
                return ResourceManager.GetString("RS_Februar", resourceCulture);
            }
        }
        
        public static string RS_FehlendeDatenMoeglicherweiseIstDieDateiKorrupt {
            get {
                return ResourceManager.GetString("RS_FehlendeDatenMoeglicherweiseIstDieDateiKorrupt", resourceCulture);
            }
        }
        
        public static string rs_FehlenderWebzugangRssFeed {
            get {
                return ResourceManager.GetString("rs_FehlenderWebzugangRssFeed", resourceCulture);
            }
        }
        
        public static string RS_Fehler {
            get {
                return ResourceManager.GetString("RS_Fehler", resourceCulture);
            }
        }
        
        public static string RS_FehlerBeiKonvertierungDerDaten {
            get {
                return ResourceManager.GetString("RS_FehlerBeiKonvertierungDerDaten", resourceCulture);
            }
        }
        
        public static string RS_FehlerBeimEinleisenDerKennlinien {
            get {
                return ResourceManager.GetString("RS_FehlerBeimEinleisenDerKennlinien", resourceCulture);
            }
        }
        
        public static string RS_FehlerBeimKopierenDerDatei {
            get {
                return ResourceManager.GetString("RS_FehlerBeimKopierenDerDatei", resourceCulture);
            }
        }
        
        public static string RS_FehlerBeimLadenDerFarben {
            get {
                return ResourceManager.GetString("RS_FehlerBeimLadenDerFarben", resourceCulture);
            }
        }
        
        public static string RS_FehlerBeimLadenFalscheDateiversion {
            get {
                return ResourceManager.GetString("RS_FehlerBeimLadenFalscheDateiversion", resourceCulture);
            }
        }
        
        public static string RS_FehlerBeimZugriffAufEinLaufwerk {
            get {
                return ResourceManager.GetString("RS_FehlerBeimZugriffAufEinLaufwerk", resourceCulture);
            }
        }
        
        public static string RS_Fehlerbericht {
            get {
                return ResourceManager.GetString("RS_Fehlerbericht", resourceCulture);
            }
        }
        
        public static string RS_FehlerberichtInfoAbsturz {
            get {
                return ResourceManager.GetString("RS_FehlerberichtInfoAbsturz", resourceCulture);
            }
        }
        
        public static string RS_FehlerberichtInfoAnDieHotlineWenden {
            get {
                return ResourceManager.GetString("RS_FehlerberichtInfoAnDieHotlineWenden", resourceCulture);
            }
        }
        
        public static string RS_FehlerberichtInfoAutomatischeErstellung {
            get {
                return ResourceManager.GetString("RS_FehlerberichtInfoAutomatischeErstellung", resourceCulture);
            }
        }
        
        public static string RS_FehlerberichtInfoEmailHinterlassen {
            get {
                return ResourceManager.GetString("RS_FehlerberichtInfoEmailHinterlassen", resourceCulture);
            }
        }
        
        public static string RS_FehlerberichtInfoProjektSpeichern {
            get {
                return ResourceManager.GetString("RS_FehlerberichtInfoProjektSpeichern", resourceCulture);
            }
        }
        
        public static string RS_FehlerberichtInfoUeberProgrammUpdates {
            get {
                return ResourceManager.GetString("RS_FehlerberichtInfoUeberProgrammUpdates", resourceCulture);
            }
        }
        
        public static string RS_FehlerberichtSenden {
            get {
                return ResourceManager.GetString("RS_FehlerberichtSenden", resourceCulture);
            }
        }
        
        public static string RS_FehlerberichtVertraulicheBehandlungDerDaten {
            get {
                return ResourceManager.GetString("RS_FehlerberichtVertraulicheBehandlungDerDaten", resourceCulture);
            }
        }
        
        public static string RS_FehlerberichtWelcheDatenSindEnthalten {
            get {
                return ResourceManager.GetString("RS_FehlerberichtWelcheDatenSindEnthalten", resourceCulture);
            }
        }
        
        public static string RS_FehlerElektroAutoLadeleistung {
            get {
                return ResourceManager.GetString("RS_FehlerElektroAutoLadeleistung", resourceCulture);
            }
        }
        
        public static string RS_FehlerElektroAutoReichweite {
            get {
                return ResourceManager.GetString("RS_FehlerElektroAutoReichweite", resourceCulture);
            }
        }
        
        public static string RS_FehlerhafterWertInSpalte {
            get {
                return ResourceManager.GetString("RS_FehlerhafterWertInSpalte", resourceCulture);
            }
        }
        
        public static string rs_FehlerKeine3DAnlage {
            get {
                return ResourceManager.GetString("rs_FehlerKeine3DAnlage", resourceCulture);
            }
        }
        
        public static string RS_FehlerLadenWechselrichterXML {
            get {
                return ResourceManager.GetString("RS_FehlerLadenWechselrichterXML", resourceCulture);
            }
        }
        
        public static string RS_Fehlermeldung {
            get {
                return ResourceManager.GetString("RS_Fehlermeldung", resourceCulture);
            }
        }
        
        public static string RS_Fehlermeldungen {
            get {
                return ResourceManager.GetString("RS_Fehlermeldungen", resourceCulture);
            }
        }
        
        public static string RS_Fehlerstromschutzschalter {
            get {
                return ResourceManager.GetString("RS_Fehlerstromschutzschalter", resourceCulture);
            }
        }
        
        public static string RS_FernseherGeringeNutzung {
            get {
                return ResourceManager.GetString("RS_FernseherGeringeNutzung", resourceCulture);
            }
        }
        
        public static string RS_FernseherHaeufigeNutzung {
            get {
                return ResourceManager.GetString("RS_FernseherHaeufigeNutzung", resourceCulture);
            }
        }
        
        public static string RS_FestplatteVoll {
            get {
                return ResourceManager.GetString("RS_FestplatteVoll", resourceCulture);
            }
        }
        
        public static string RS_FI_RCD {
            get {
                return ResourceManager.GetString("RS_FI_RCD", resourceCulture);
            }
        }
        
        public static string RS_FI_Schalter {
            get {
                return ResourceManager.GetString("RS_FI_Schalter", resourceCulture);
            }
        }
        
        public static string RS_Filter {
            get {
                return ResourceManager.GetString("RS_Filter", resourceCulture);
            }
        }
        
        public static string RS_FilternUndBewertenDerVerschaltungen {
            get {
                return ResourceManager.GetString("RS_FilternUndBewertenDerVerschaltungen", resourceCulture);
            }
        }
        
        public static string RS_Finanzierung {
            get {
                return ResourceManager.GetString("RS_Finanzierung", resourceCulture);
            }
        }
        
        public static string RS_Firma {
            get {
                return ResourceManager.GetString("RS_Firma", resourceCulture);
            }
        }
        
        public static string RS_Firmenlogo {
            get {
                return ResourceManager.GetString("RS_Firmenlogo", resourceCulture);
            }
        }
        
        public static string RS_First {
            get {
                return ResourceManager.GetString("RS_First", resourceCulture);
            }
        }
        
        public static string RS_FIÜberprüfen {
            get {
                return ResourceManager.GetString("RS_FIÜberprüfen", resourceCulture);
            }
        }
        
        public static string RS_FlaecheInQm {
            get {
                return ResourceManager.GetString("RS_FlaecheInQm", resourceCulture);
            }
        }
        
        public static string RS_Flaechennutzungsfaktor {
            get {
                return ResourceManager.GetString("RS_Flaechennutzungsfaktor", resourceCulture);
            }
        }
        
        public static string RS_FloatingPV {
            get {
                return ResourceManager.GetString("RS_FloatingPV", resourceCulture);
            }
        }
        
        public static string RS_Foen {
            get {
                return ResourceManager.GetString("RS_Foen", resourceCulture);
            }
        }
        
        public static string RS_Foerderungen {
            get {
                return ResourceManager.GetString("RS_Foerderungen", resourceCulture);
            }
        }
        
        public static string RS_FolgendeKriterienBildenDieGüteDerVerschaltung {
            get {
                return ResourceManager.GetString("RS_FolgendeKriterienBildenDieGüteDerVerschaltung", resourceCulture);
            }
        }
        
        public static string RS_Forschungszentrum {
            get {
                return ResourceManager.GetString("RS_Forschungszentrum", resourceCulture);
            }
        }
        
        public static string RS_Fortschritt {
            get {
                return ResourceManager.GetString("RS_Fortschritt", resourceCulture);
            }
        }
        
        public static string RS_Forum {
            get {
                return ResourceManager.GetString("RS_Forum", resourceCulture);
            }
        }
        
        public static string RS_Foto_Vorschau {
            get {
                return ResourceManager.GetString("RS_Foto_Vorschau", resourceCulture);
            }
        }
        
        public static string RS_Frei {
            get {
                return ResourceManager.GetString("RS_Frei", resourceCulture);
            }
        }
        
        public static string RS_FreieEingabe {
            get {
                return ResourceManager.GetString("RS_FreieEingabe", resourceCulture);
            }
        }
        
        public static string RS_FreieMPPTrackerErlauben {
            get {
                return ResourceManager.GetString("RS_FreieMPPTrackerErlauben", resourceCulture);
            }
        }
        
        public static string RS_FreiesZuweisenVonBatSys {
            get {
                return ResourceManager.GetString("RS_FreiesZuweisenVonBatSys", resourceCulture);
            }
        }
        
        public static string RS_Freischaltung {
            get {
                return ResourceManager.GetString("RS_Freischaltung", resourceCulture);
            }
        }
        
        public static string rs_Fremdkapital {
            get {
                return ResourceManager.GetString("rs_Fremdkapital", resourceCulture);
            }
        }
        
        public static string RS_FrWochentag {
            get {
                return ResourceManager.GetString("RS_FrWochentag", resourceCulture);
            }
        }
        
        public static string RS_Fuellfaktor {
            get {
                return ResourceManager.GetString("RS_Fuellfaktor", resourceCulture);
            }
        }
        
        public static string RS_Fuellfaktor_LL_InProzent {
            get {
                return ResourceManager.GetString("RS_Fuellfaktor_LL_InProzent", resourceCulture);
            }
        }
        
        public static string RS_FuellfaktorBeiTeillast {
            get {
                return ResourceManager.GetString("RS_FuellfaktorBeiTeillast", resourceCulture);
            }
        }
        
        public static string RS_FuellfaktorInProzent {
            get {
                return ResourceManager.GetString("RS_FuellfaktorInProzent", resourceCulture);
            }
        }
        
        public static string RS_Fuer {
            get {
                return ResourceManager.GetString("RS_Fuer", resourceCulture);
            }
        }
        
        public static string RS_FuerDenProjektvergleichMuessenSieDasAktuelleProjektSpeichern {
            get {
                return ResourceManager.GetString("RS_FuerDenProjektvergleichMuessenSieDasAktuelleProjektSpeichern", resourceCulture);
            }
        }
        
        public static string RS_FuerDieVerwendungVonPvsolIstDieDateiZwingendErforderlich {
            get {
                return ResourceManager.GetString("RS_FuerDieVerwendungVonPvsolIstDieDateiZwingendErforderlich", resourceCulture);
            }
        }
        
        public static string RS_FuerEinenMoeglichenLoesungsansatzKlickenSieBitteAufDenLink {
            get {
                return ResourceManager.GetString("RS_FuerEinenMoeglichenLoesungsansatzKlickenSieBitteAufDenLink", resourceCulture);
            }
        }
        
        public static string RS_FuerHorizontGewaehlteKoordinaten {
            get {
                return ResourceManager.GetString("RS_FuerHorizontGewaehlteKoordinaten", resourceCulture);
            }
        }
        
        public static string RS_FuerInformationenZuDenNeuenFeatures {
            get {
                return ResourceManager.GetString("RS_FuerInformationenZuDenNeuenFeatures", resourceCulture);
            }
        }
        
        public static string RS_FuerWirtschaftlichkeitsberechnungUebernehmen {
            get {
                return ResourceManager.GetString("RS_FuerWirtschaftlichkeitsberechnungUebernehmen", resourceCulture);
            }
        }
        
        public static string RS_Funkrundsteuerempfaenger_AbgesetzteAntenne {
            get {
                return ResourceManager.GetString("RS_Funkrundsteuerempfaenger_AbgesetzteAntenne", resourceCulture);
            }
        }
        
        public static string RS_Funkrundsteuerempfaenger_IntegrierteAntenne {
            get {
                return ResourceManager.GetString("RS_Funkrundsteuerempfaenger_IntegrierteAntenne", resourceCulture);
            }
        }
        
        public static string RS_Funkrundsteuerempfaenger_KURZ {
            get {
                return ResourceManager.GetString("RS_Funkrundsteuerempfaenger_KURZ", resourceCulture);
            }
        }
        
        public static string RS_Funkrundsteuerempfaenger_Vereinfacht {
            get {
                return ResourceManager.GetString("RS_Funkrundsteuerempfaenger_Vereinfacht", resourceCulture);
            }
        }
        
        public static string RS_G1 {
            get {
                return ResourceManager.GetString("RS_G1", resourceCulture);
            }
        }
        
        public static string RS_G2 {
            get {
                return ResourceManager.GetString("RS_G2", resourceCulture);
            }
        }
        
        public static string RS_G3 {
            get {
                return ResourceManager.GetString("RS_G3", resourceCulture);
            }
        }
        
        public static string RS_G4 {
            get {
                return ResourceManager.GetString("RS_G4", resourceCulture);
            }
        }
        
        public static string RS_G5 {
            get {
                return ResourceManager.GetString("RS_G5", resourceCulture);
            }
        }
        
        public static string RS_G6 {
            get {
                return ResourceManager.GetString("RS_G6", resourceCulture);
            }
        }
        
        public static string RS_GAK {
            get {
                return ResourceManager.GetString("RS_GAK", resourceCulture);
            }
        }
        
        public static string RS_GAK_ZuStrang {
            get {
                return ResourceManager.GetString("RS_GAK_ZuStrang", resourceCulture);
            }
        }
        
        public static string RS_Gas {
            get {
                return ResourceManager.GetString("RS_Gas", resourceCulture);
            }
        }
        
        public static string RS_GasBrennwert {
            get {
                return ResourceManager.GetString("RS_GasBrennwert", resourceCulture);
            }
        }
        
        public static string RS_Gebaeudeanlage {
            get {
                return ResourceManager.GetString("RS_Gebaeudeanlage", resourceCulture);
            }
        }
        
        public static string RS_Geben_Sie_die_Bearbeiterin_ein {
            get {
                return ResourceManager.GetString("RS_Geben_Sie_die_Bearbeiterin_ein", resourceCulture);
            }
        }
        
        public static string RS_Geben_Sie_eine_Projektnummer_ein {
            get {
                return ResourceManager.GetString("RS_Geben_Sie_eine_Projektnummer_ein", resourceCulture);
            }
        }
        
        public static string RS_Geben_Sie_einen_Projekttitel_ein {
            get {
                return ResourceManager.GetString("RS_Geben_Sie_einen_Projekttitel_ein", resourceCulture);
            }
        }
        
        public static string RS_GebenSieDasLandEin {
            get {
                return ResourceManager.GetString("RS_GebenSieDasLandEin", resourceCulture);
            }
        }
        
        public static string RS_GebenSieDenNamenIhresUnternehmensEin {
            get {
                return ResourceManager.GetString("RS_GebenSieDenNamenIhresUnternehmensEin", resourceCulture);
            }
        }
        
        public static string RS_GebenSieDieStraßeEin {
            get {
                return ResourceManager.GetString("RS_GebenSieDieStraßeEin", resourceCulture);
            }
        }
        
        public static string RS_GebenSieIhreEmailAdresseEin {
            get {
                return ResourceManager.GetString("RS_GebenSieIhreEmailAdresseEin", resourceCulture);
            }
        }
        
        public static string RS_GebenSieIhreFaxnummerEin {
            get {
                return ResourceManager.GetString("RS_GebenSieIhreFaxnummerEin", resourceCulture);
            }
        }
        
        public static string RS_GebenSieIhrenNamenEin {
            get {
                return ResourceManager.GetString("RS_GebenSieIhrenNamenEin", resourceCulture);
            }
        }
        
        public static string RS_GebenSieIhreTelefonnummerEin {
            get {
                return ResourceManager.GetString("RS_GebenSieIhreTelefonnummerEin", resourceCulture);
            }
        }
        
        public static string RS_GebenSiePostleitzahlUndStadtEin {
            get {
                return ResourceManager.GetString("RS_GebenSiePostleitzahlUndStadtEin", resourceCulture);
            }
        }
        
        public static string RS_GedecktDurchAutobatterie {
            get {
                return ResourceManager.GetString("RS_GedecktDurchAutobatterie", resourceCulture);
            }
        }
    }
}
