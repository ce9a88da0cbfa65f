namespace QuareTix.GeoTSol.Deklarationen.Properties {
    public partial class Resources {
        
        public static string RS_KeinBivalenzpunktBestimmbar {
            get {
                return ResourceManager.GetString("RS_KeinBivalenzpunktBestimmbar", resourceCulture);
            }
        }
        
        public static string RS_KeinDruckerKeinProjektbericht {
            get {
                return ResourceManager.GetString("RS_KeinDruckerKeinProjektbericht", resourceCulture);
            }
        }
        
        public static string RS_KeineAuswahl {
            get {
                return ResourceManager.GetString("RS_KeineAuswahl", resourceCulture);
            }
        }
        
        public static string RS_KeineDoppeltenEinsatzgrenzenErlaubt {
            get {
                return ResourceManager.GetString("RS_KeineDoppeltenEinsatzgrenzenErlaubt", resourceCulture);
            }
        }
        
        public static string RS_KeineGueltigeLizenzGefunden {
            get {
                return ResourceManager.GetString("RS_KeineGueltigeLizenzGefunden", resourceCulture);
            }
        }
        
        public static string RS_KeineSolaranlageVorhanden {
            get {
                return ResourceManager.GetString("RS_KeineSolaranlageVorhanden", resourceCulture);
            }
        }
        
        public static string RS_KeineSperrzeitenDefiniert {
            get {
                return ResourceManager.GetString("RS_KeineSperrzeitenDefiniert", resourceCulture);
            }
        }
        
        public static string RS_KeineVerbindungZumInternetVorhanden {
            get {
                return ResourceManager.GetString("RS_KeineVerbindungZumInternetVorhanden", resourceCulture);
            }
        }
        
        public static string RS_KeineVerbindungZumLizenzserver {
            get {
                return ResourceManager.GetString("RS_KeineVerbindungZumLizenzserver", resourceCulture);
            }
        }
        
        public static string RS_KeineVerbindungZumRssServer {
            get {
                return ResourceManager.GetString("RS_KeineVerbindungZumRssServer", resourceCulture);
            }
        }
        
        public static string RS_KeineVerguetungenDefiniert {
            get {
                return ResourceManager.GetString("RS_KeineVerguetungenDefiniert", resourceCulture);
            }
        }
        
        public static string RS_KeineWeiterenSperrzeitenDefiniert {
            get {
                return ResourceManager.GetString("RS_KeineWeiterenSperrzeitenDefiniert", resourceCulture);
            }
        }
        
        public static string RS_KeinHochNiedertarifDefiniert {
            get {
                return ResourceManager.GetString("RS_KeinHochNiedertarifDefiniert", resourceCulture);
            }
        }
        
        public static string RS_KennlinienDiagramm {
            get {
                return ResourceManager.GetString("RS_KennlinienDiagramm", resourceCulture);
            }
        }
        
        public static string RS_Kessel {
            get {
                return ResourceManager.GetString("RS_Kessel", resourceCulture);
            }
        }
        
        public static string RS_KesselAusserBetriebUeber {
            get {
                return ResourceManager.GetString("RS_KesselAusserBetriebUeber", resourceCulture);
            }
        }
        
        public static string RS_KesselErfuelltGesetz {
            get {
                return ResourceManager.GetString("RS_KesselErfuelltGesetz", resourceCulture);
            }
        }
        
        public static string RS_KesselErfuelltGesetzNicht {
            get {
                return ResourceManager.GetString("RS_KesselErfuelltGesetzNicht", resourceCulture);
            }
        }
        
        public static string RS_KesselleistungGroesserAls {
            get {
                return ResourceManager.GetString("RS_KesselleistungGroesserAls", resourceCulture);
            }
        }
        
        public static string RS_KesselleistungKleinerAls {
            get {
                return ResourceManager.GetString("RS_KesselleistungKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_KesselNichtVorhanden {
            get {
                return ResourceManager.GetString("RS_KesselNichtVorhanden", resourceCulture);
            }
        }
        
        public static string RS_Keymark {
            get {
                return ResourceManager.GetString("RS_Keymark", resourceCulture);
            }
        }
        
        public static string RS_KeymarkdatenDIN14825 {
            get {
                return ResourceManager.GetString("RS_KeymarkdatenDIN14825", resourceCulture);
            }
        }
        
        public static string RS_Klaeranlagen {
            get {
                return ResourceManager.GetString("RS_Klaeranlagen", resourceCulture);
            }
        }
        
        public static string RS_KlammerAuf {
            get {
                return ResourceManager.GetString("RS_KlammerAuf", resourceCulture);
            }
        }
        
        public static string RS_KlammerZu {
            get {
                return ResourceManager.GetString("RS_KlammerZu", resourceCulture);
            }
        }
        
        public static string RS_KlickenUmDenFavoritenstatusZuWechseln {
            get {
                return ResourceManager.GetString("RS_KlickenUmDenFavoritenstatusZuWechseln", resourceCulture);
            }
        }
        
        public static string RS_Klimadaten {
            get {
                return ResourceManager.GetString("RS_Klimadaten", resourceCulture);
            }
        }
        
        public static string RS_Klimakategorie {
            get {
                return ResourceManager.GetString("RS_Klimakategorie", resourceCulture);
            }
        }
        
        public static string RS_KlimakategorieKalt {
            get {
                return ResourceManager.GetString("RS_KlimakategorieKalt", resourceCulture);
            }
        }
        
        public static string RS_KlimakategorieMittel {
            get {
                return ResourceManager.GetString("RS_KlimakategorieMittel", resourceCulture);
            }
        }
        
        public static string RS_KlimakategorieUndefiniert {
            get {
                return ResourceManager.GetString("RS_KlimakategorieUndefiniert", resourceCulture);
            }
        }
        
        public static string RS_KlimakategorieWarm {
            get {
                return ResourceManager.GetString("RS_KlimakategorieWarm", resourceCulture);
            }
        }
        
        public static string RS_KollektorAbsorbermatte {
            get {
                return ResourceManager.GetString("RS_KollektorAbsorbermatte", resourceCulture);
            }
        }
        
        public static string RS_KollektorAnzahl_ {
            get {
                return ResourceManager.GetString("RS_KollektorAnzahl_", resourceCulture);
            }
        }
        
        public static string RS_KollektorAufstellwinkel {
            get {
                return ResourceManager.GetString("RS_KollektorAufstellwinkel", resourceCulture);
            }
        }
        
        public static string RS_KollektorAusrichtungNordenOsten {
            get {
                return ResourceManager.GetString("RS_KollektorAusrichtungNordenOsten", resourceCulture);
            }
        }
        
        public static string RS_KollektorAzimutNordenOsten {
            get {
                return ResourceManager.GetString("RS_KollektorAzimutNordenOsten", resourceCulture);
            }
        }
        
        public static string RS_KollektorAzimutSuedenNorden {
            get {
                return ResourceManager.GetString("RS_KollektorAzimutSuedenNorden", resourceCulture);
            }
        }
        
        public static string RS_KollektorBauart {
            get {
                return ResourceManager.GetString("RS_KollektorBauart", resourceCulture);
            }
        }
        
        public static string RS_KollektorBauartNichtDefiniert {
            get {
                return ResourceManager.GetString("RS_KollektorBauartNichtDefiniert", resourceCulture);
            }
        }
        
        public static string RS_KollektorBezugsflaecheGesamt {
            get {
                return ResourceManager.GetString("RS_KollektorBezugsflaecheGesamt", resourceCulture);
            }
        }
        
        public static string RS_KollektorBreite {
            get {
                return ResourceManager.GetString("RS_KollektorBreite", resourceCulture);
            }
        }
        
        public static string RS_KollektorBruttoflaeche {
            get {
                return ResourceManager.GetString("RS_KollektorBruttoflaeche", resourceCulture);
            }
        }
        
        public static string RS_KollektorBruttoflaecheGesamt {
            get {
                return ResourceManager.GetString("RS_KollektorBruttoflaecheGesamt", resourceCulture);
            }
        }
        
        public static string RS_Kollektoren {
            get {
                return ResourceManager.GetString("RS_Kollektoren", resourceCulture);
            }
        }
        
        public static string RS_KollektorFlachkollektor {
            get {
                return ResourceManager.GetString("RS_KollektorFlachkollektor", resourceCulture);
            }
        }
        
        public static string RS_KollektorHoehe {
            get {
                return ResourceManager.GetString("RS_KollektorHoehe", resourceCulture);
            }
        }
        
        public static string RS_KollektorIstSolarKeymarkZertifiziert {
            get {
                return ResourceManager.GetString("RS_KollektorIstSolarKeymarkZertifiziert", resourceCulture);
            }
        }
        
        public static string RS_KollektorkreisAufstellwinkelGroesserGleich {
            get {
                return ResourceManager.GetString("RS_KollektorkreisAufstellwinkelGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_KollektorkreisAufstellwinkelKleinerAls {
            get {
                return ResourceManager.GetString("RS_KollektorkreisAufstellwinkelKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_KollektorkreisAusrichtungGroesserGleich {
            get {
                return ResourceManager.GetString("RS_KollektorkreisAusrichtungGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_KollektorkreisAusrichtungKleinerAls {
            get {
                return ResourceManager.GetString("RS_KollektorkreisAusrichtungKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_KollektorkreisAusrichtungKleinerGleich {
            get {
                return ResourceManager.GetString("RS_KollektorkreisAusrichtungKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_KollektorkreisRohrlaengeImFreienGroesserGleich {
            get {
                return ResourceManager.GetString("RS_KollektorkreisRohrlaengeImFreienGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_KollektorkreisRohrlaengeImFreienKleinerGleich {
            get {
                return ResourceManager.GetString("RS_KollektorkreisRohrlaengeImFreienKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_KollektorkreisRohrlaengeImHausGroesserGleich {
            get {
                return ResourceManager.GetString("RS_KollektorkreisRohrlaengeImHausGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_KollektorkreisRohrlaengeImHausKleinerGleich {
            get {
                return ResourceManager.GetString("RS_KollektorkreisRohrlaengeImHausKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_KollektorLaenge {
            get {
                return ResourceManager.GetString("RS_KollektorLaenge", resourceCulture);
            }
        }
        
        public static string RS_KollektorLinearerVerlustkoeff {
            get {
                return ResourceManager.GetString("RS_KollektorLinearerVerlustkoeff", resourceCulture);
            }
        }
        
        public static string RS_KollektorNichtSolarKeymarkZertifiziert {
            get {
                return ResourceManager.GetString("RS_KollektorNichtSolarKeymarkZertifiziert", resourceCulture);
            }
        }
        
        public static string RS_KollektorQuadrVerlustkoeff {
            get {
                return ResourceManager.GetString("RS_KollektorQuadrVerlustkoeff", resourceCulture);
            }
        }
        
        public static string RS_KollektorRoehrenkollektor {
            get {
                return ResourceManager.GetString("RS_KollektorRoehrenkollektor", resourceCulture);
            }
        }
        
        public static string RS_KollektorSolarKeymark {
            get {
                return ResourceManager.GetString("RS_KollektorSolarKeymark", resourceCulture);
            }
        }
        
        public static string RS_KollektorSpezWaermekapazitaet {
            get {
                return ResourceManager.GetString("RS_KollektorSpezWaermekapazitaet", resourceCulture);
            }
        }
        
        public static string RS_KollektorWirkungsgrad {
            get {
                return ResourceManager.GetString("RS_KollektorWirkungsgrad", resourceCulture);
            }
        }
        
        public static string RS_Kombispeicher {
            get {
                return ResourceManager.GetString("RS_Kombispeicher", resourceCulture);
            }
        }
        
        public static string RS_KombispeicherDaemmungGroesserGleich {
            get {
                return ResourceManager.GetString("RS_KombispeicherDaemmungGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_KombispeicherDaemmungKleinerGleich {
            get {
                return ResourceManager.GetString("RS_KombispeicherDaemmungKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_KombispeicherVolumenGroesserGleich {
            get {
                return ResourceManager.GetString("RS_KombispeicherVolumenGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_KombispeicherVolumenKleinerGleich {
            get {
                return ResourceManager.GetString("RS_KombispeicherVolumenKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_Komponententyp {
            get {
                return ResourceManager.GetString("RS_Komponententyp", resourceCulture);
            }
        }
        
        public static string RS_KonfigurationBeschaedigtBitteNeuInstallieren {
            get {
                return ResourceManager.GetString("RS_KonfigurationBeschaedigtBitteNeuInstallieren", resourceCulture);
            }
        }
        
        public static string RS_Kopiert {
            get {
                return ResourceManager.GetString("RS_Kopiert", resourceCulture);
            }
        }
        
        public static string RS_Kunde {
            get {
                return ResourceManager.GetString("RS_Kunde", resourceCulture);
            }
        }
        
        public static string RS_Kundenprojektbericht {
            get {
                return ResourceManager.GetString("RS_Kundenprojektbericht", resourceCulture);
            }
        }
        
        public static string RS_L0 {
            get {
                return ResourceManager.GetString("RS_L0", resourceCulture);
            }
        }
        
        public static string RS_L1 {
            get {
                return ResourceManager.GetString("RS_L1", resourceCulture);
            }
        }
        
        public static string RS_L1_und_L2 {
            get {
                return ResourceManager.GetString("RS_L1_und_L2", resourceCulture);
            }
        }
        
        public static string RS_L2 {
            get {
                return ResourceManager.GetString("RS_L2", resourceCulture);
            }
        }
        
        public static string RS_Laden_Friseur {
            get {
                return ResourceManager.GetString("RS_Laden_Friseur", resourceCulture);
            }
        }
        
        public static string RS_LaengeZirkulationsleitungGroesserGleich {
            get {
                return ResourceManager.GetString("RS_LaengeZirkulationsleitungGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_LaengeZirkulationsleitungKleinerGleich {
            get {
                return ResourceManager.GetString("RS_LaengeZirkulationsleitungKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_Landwirtschaftsbetriebe {
            get {
                return ResourceManager.GetString("RS_Landwirtschaftsbetriebe", resourceCulture);
            }
        }
        
        public static string RS_Lastprofil {
            get {
                return ResourceManager.GetString("RS_Lastprofil", resourceCulture);
            }
        }
        
        public static string RS_Lastprofil5000Haushalt {
            get {
                return ResourceManager.GetString("RS_Lastprofil5000Haushalt", resourceCulture);
            }
        }
        
        public static string RS_Lastprofile {
            get {
                return ResourceManager.GetString("RS_Lastprofile", resourceCulture);
            }
        }
        
        public static string RS_LastprofilMitKonstanterLast {
            get {
                return ResourceManager.GetString("RS_LastprofilMitKonstanterLast", resourceCulture);
            }
        }
        
        public static string RS_LastprofilMitKonstanterLastHinweis {
            get {
                return ResourceManager.GetString("RS_LastprofilMitKonstanterLastHinweis", resourceCulture);
            }
        }
        
        public static string RS_LastprofilWaehlen {
            get {
                return ResourceManager.GetString("RS_LastprofilWaehlen", resourceCulture);
            }
        }
        
        public static string RS_leer {
            get {
                return ResourceManager.GetString("RS_leer", resourceCulture);
            }
        }
        
        public static string RS_Leistung {
            get {
                return ResourceManager.GetString("RS_Leistung", resourceCulture);
            }
        }
        
        public static string RS_LeistungDerWaermepumpeBeimTeillastpunktA {
            get {
                return ResourceManager.GetString("RS_LeistungDerWaermepumpeBeimTeillastpunktA", resourceCulture);
            }
        }
        
        public static string RS_LeistungsanteilBeiNormaussentemperatur {
            get {
                return ResourceManager.GetString("RS_LeistungsanteilBeiNormaussentemperatur", resourceCulture);
            }
        }
        
        public static string RS_Leistungsdaten {
            get {
                return ResourceManager.GetString("RS_Leistungsdaten", resourceCulture);
            }
        }
        
        public static string RS_LeistungszifferDerWaermepumpe {
            get {
                return ResourceManager.GetString("RS_LeistungszifferDerWaermepumpe", resourceCulture);
            }
        }
        
        public static string RS_LeistungsziffernDerWaermepumpe {
            get {
                return ResourceManager.GetString("RS_LeistungsziffernDerWaermepumpe", resourceCulture);
            }
        }
        
        public static string RS_Leitfaehigkeit {
            get {
                return ResourceManager.GetString("RS_Leitfaehigkeit", resourceCulture);
            }
        }
        
        public static string RS_LeitfaehigkeitErdreichGroesserGleich {
            get {
                return ResourceManager.GetString("RS_LeitfaehigkeitErdreichGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_LeitfaehigkeitErdreichKleinerGleich {
            get {
                return ResourceManager.GetString("RS_LeitfaehigkeitErdreichKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_Lizenzierung {
            get {
                return ResourceManager.GetString("RS_Lizenzierung", resourceCulture);
            }
        }
        
        public static string RS_Loeschen {
            get {
                return ResourceManager.GetString("RS_Loeschen", resourceCulture);
            }
        }
        
        public static string RS_LP_hoherNachtanteil {
            get {
                return ResourceManager.GetString("RS_LP_hoherNachtanteil", resourceCulture);
            }
        }
        
        public static string RS_LP_mitHohemSommeranteil {
            get {
                return ResourceManager.GetString("RS_LP_mitHohemSommeranteil", resourceCulture);
            }
        }
        
        public static string RS_LP_mitHohemVormittagsanteil {
            get {
                return ResourceManager.GetString("RS_LP_mitHohemVormittagsanteil", resourceCulture);
            }
        }
        
        public static string RS_LP_mitNiedrigemNachtanteil {
            get {
                return ResourceManager.GetString("RS_LP_mitNiedrigemNachtanteil", resourceCulture);
            }
        }
        
        public static string RS_LP_mitNiedrigemSommeranteil {
            get {
                return ResourceManager.GetString("RS_LP_mitNiedrigemSommeranteil", resourceCulture);
            }
        }
        
        public static string RS_LP_mitNiedrigemVormittagsanteil {
            get {
                return ResourceManager.GetString("RS_LP_mitNiedrigemVormittagsanteil", resourceCulture);
            }
        }
        
        public static string RS_Luft {
            get {
                return ResourceManager.GetString("RS_Luft", resourceCulture);
            }
        }
        
        public static string RS_LuftWPVentilator {
            get {
                return ResourceManager.GetString("RS_LuftWPVentilator", resourceCulture);
            }
        }
        
        public static string RS_LuftWPVentilatorNennleistung {
            get {
                return ResourceManager.GetString("RS_LuftWPVentilatorNennleistung", resourceCulture);
            }
        }
        
        public static string RS_LuftWPVentilatorNennvolumenstrom {
            get {
                return ResourceManager.GetString("RS_LuftWPVentilatorNennvolumenstrom", resourceCulture);
            }
        }
        
        public static string RS_MaxAuslastungMussGroesserOderGleich100Sein {
            get {
                return ResourceManager.GetString("RS_MaxAuslastungMussGroesserOderGleich100Sein", resourceCulture);
            }
        }
        
        public static string RS_MaxEntzugsleistungAusDemErdreich {
            get {
                return ResourceManager.GetString("RS_MaxEntzugsleistungAusDemErdreich", resourceCulture);
            }
        }
        
        public static string RS_MaxGrundwassertemperaturGroesserGleich {
            get {
                return ResourceManager.GetString("RS_MaxGrundwassertemperaturGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_MaxGrundwassertemperaturGroesserGleichAlsMinimale {
            get {
                return ResourceManager.GetString("RS_MaxGrundwassertemperaturGroesserGleichAlsMinimale", resourceCulture);
            }
        }
        
        public static string RS_MaxGrundwasserTemperaturKleinerGleich {
            get {
                return ResourceManager.GetString("RS_MaxGrundwasserTemperaturKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_MaximaleGrundwassertemperatur {
            get {
                return ResourceManager.GetString("RS_MaximaleGrundwassertemperatur", resourceCulture);
            }
        }
        
        public static string RS_Medium {
            get {
                return ResourceManager.GetString("RS_Medium", resourceCulture);
            }
        }
        
        public static string RS_Medium_Luft_Wasser {
            get {
                return ResourceManager.GetString("RS_Medium_Luft_Wasser", resourceCulture);
            }
        }
        
        public static string RS_Medium_Sole_Wasser {
            get {
                return ResourceManager.GetString("RS_Medium_Sole_Wasser", resourceCulture);
            }
        }
        
        public static string RS_Medium_Wasser_Wasser {
            get {
                return ResourceManager.GetString("RS_Medium_Wasser_Wasser", resourceCulture);
            }
        }
        
        public static string RS_Meldungen {
            get {
                return ResourceManager.GetString("RS_Meldungen", resourceCulture);
            }
        }
        
        public static string RS_MeteoSyn {
            get {
                return ResourceManager.GetString("RS_MeteoSyn", resourceCulture);
            }
        }
        
        public static string RS_MinAuslastungMussKleinerOderGleich100Sein {
            get {
                return ResourceManager.GetString("RS_MinAuslastungMussKleinerOderGleich100Sein", resourceCulture);
            }
        }
        
        public static string RS_MinGrundwassertemperaturGroesserGleich {
            get {
                return ResourceManager.GetString("RS_MinGrundwassertemperaturGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_MinGrundwassertemperaturKleinerGleich {
            get {
                return ResourceManager.GetString("RS_MinGrundwassertemperaturKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_MinimaleGrundwassertemperatur {
            get {
                return ResourceManager.GetString("RS_MinimaleGrundwassertemperatur", resourceCulture);
            }
        }
        
        public static string RS_Minute {
            get {
                return ResourceManager.GetString("RS_Minute", resourceCulture);
            }
        }
        
        public static string RS_mit_Backstube {
            get {
                return ResourceManager.GetString("RS_mit_Backstube", resourceCulture);
            }
        }
        
        public static string RS_MittlererWirkungsgrad {
            get {
                return ResourceManager.GetString("RS_MittlererWirkungsgrad", resourceCulture);
            }
        }
        
        public static string RS_MitZwischenkreis {
            get {
                return ResourceManager.GetString("RS_MitZwischenkreis", resourceCulture);
            }
        }
        
        public static string RS_ModelMonoenergBetriebsweiseHeizstabLeistungGroesserAls {
            get {
                return ResourceManager.GetString("RS_ModelMonoenergBetriebsweiseHeizstabLeistungGroesserAls", resourceCulture);
            }
        }
        
        public static string RS_ModelMonoenergBetriebsweiseHeizstabLeistungKleinerGleich {
            get {
                return ResourceManager.GetString("RS_ModelMonoenergBetriebsweiseHeizstabLeistungKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_ModelSondengesamtlaengeUeberdimensioniert {
            get {
                return ResourceManager.GetString("RS_ModelSondengesamtlaengeUeberdimensioniert", resourceCulture);
            }
        }
        
        public static string RS_ModelSondengesamtlaengeUnterdimensioniert {
            get {
                return ResourceManager.GetString("RS_ModelSondengesamtlaengeUnterdimensioniert", resourceCulture);
            }
        }
        
        public static string RS_MoechtenSieDasProfilWirklichLoeschen {
            get {
                return ResourceManager.GetString("RS_MoechtenSieDasProfilWirklichLoeschen", resourceCulture);
            }
        }
        
        public static string RS_Monat {
            get {
                return ResourceManager.GetString("RS_Monat", resourceCulture);
            }
        }
        
        public static string RS_MonatApr {
            get {
                return ResourceManager.GetString("RS_MonatApr", resourceCulture);
            }
        }
        
        public static string RS_MonatAug {
            get {
                return ResourceManager.GetString("RS_MonatAug", resourceCulture);
            }
        }
        
        public static string RS_MonatDez {
            get {
                return ResourceManager.GetString("RS_MonatDez", resourceCulture);
            }
        }
        
        public static string RS_MonatFeb {
            get {
                return ResourceManager.GetString("RS_MonatFeb", resourceCulture);
            }
        }
        
        public static string RS_MonatJan {
            get {
                return ResourceManager.GetString("RS_MonatJan", resourceCulture);
            }
        }
        
        public static string RS_MonatJul {
            get {
                return ResourceManager.GetString("RS_MonatJul", resourceCulture);
            }
        }
        
        public static string RS_MonatJun {
            get {
                return ResourceManager.GetString("RS_MonatJun", resourceCulture);
            }
        }
        
        public static string RS_MonatMai {
            get {
                return ResourceManager.GetString("RS_MonatMai", resourceCulture);
            }
        }
        
        public static string RS_MonatMrz {
            get {
                return ResourceManager.GetString("RS_MonatMrz", resourceCulture);
            }
        }
        
        public static string RS_MonatNov {
            get {
                return ResourceManager.GetString("RS_MonatNov", resourceCulture);
            }
        }
        
        public static string RS_MonatOkt {
            get {
                return ResourceManager.GetString("RS_MonatOkt", resourceCulture);
            }
        }
        
        public static string RS_MonatSep {
            get {
                return ResourceManager.GetString("RS_MonatSep", resourceCulture);
            }
        }
        
        public static string RS_MonovalenterTrinkwasserspeicher {
            get {
                return ResourceManager.GetString("RS_MonovalenterTrinkwasserspeicher", resourceCulture);
            }
        }
        
        public static string RS_NachDinEn12831_1 {
            get {
                return ResourceManager.GetString("RS_NachDinEn12831-1", resourceCulture);
            }
        }
        
        public static string RS_NachFlaecheNachErtrag {
            get {
                return ResourceManager.GetString("RS_NachFlaecheNachErtrag", resourceCulture);
            }
        }
        
        public static string RS_NachweisNachEWaermeGBestandsbauten {
            get {
                return ResourceManager.GetString("RS_NachweisNachEWaermeGBestandsbauten", resourceCulture);
            }
        }
        
        public static string RS_NachweisNachGEGBundesweit {
            get {
                return ResourceManager.GetString("RS_NachweisNachGEGBundesweit", resourceCulture);
            }
        }
        
        public static string RS_Name {
            get {
                return ResourceManager.GetString("RS_Name", resourceCulture);
            }
        }
        
        public static string RS_Nebenerwerbsviehzucht {
            get {
                return ResourceManager.GetString("RS_Nebenerwerbsviehzucht", resourceCulture);
            }
        }
        
        public static string RS_Nein {
            get {
                return ResourceManager.GetString("RS_Nein", resourceCulture);
            }
        }
        
        public static string RS_Neinklein {
            get {
                return ResourceManager.GetString("RS_Neinklein", resourceCulture);
            }
        }
        
        public static string RS_Nennleistung {
            get {
                return ResourceManager.GetString("RS_Nennleistung", resourceCulture);
            }
        }
        
        public static string RS_NennleistungGrudnwasserpumpe {
            get {
                return ResourceManager.GetString("RS_NennleistungGrudnwasserpumpe", resourceCulture);
            }
        }
        
        public static string RS_NennleistungGrundwasserpumpeGroesserGleich {
            get {
                return ResourceManager.GetString("RS_NennleistungGrundwasserpumpeGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_NennleistungGrundwasserpumpeKleinerGleich {
            get {
                return ResourceManager.GetString("RS_NennleistungGrundwasserpumpeKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_NennleistungSolepumpe {
            get {
                return ResourceManager.GetString("RS_NennleistungSolepumpe", resourceCulture);
            }
        }
        
        public static string RS_NennleistungSpitzenlasterzeuger {
            get {
                return ResourceManager.GetString("RS_NennleistungSpitzenlasterzeuger", resourceCulture);
            }
        }
        
        public static string RS_NetFrameworkVersion45OrLaterNotDetected {
            get {
                return ResourceManager.GetString("RS_NetFrameworkVersion45OrLaterNotDetected", resourceCulture);
            }
        }
        
        public static string RS_Netzwerklizenz {
            get {
                return ResourceManager.GetString("RS_Netzwerklizenz", resourceCulture);
            }
        }
        
        public static string RS_NeueDatenbankErhaeltlich {
            get {
                return ResourceManager.GetString("RS_NeueDatenbankErhaeltlich", resourceCulture);
            }
        }
        
        public static string RS_NeueDBVerfuegbar {
            get {
                return ResourceManager.GetString("RS_NeueDBVerfuegbar", resourceCulture);
            }
        }
        
        public static string RS_NeuerWert {
            get {
                return ResourceManager.GetString("RS_NeuerWert", resourceCulture);
            }
        }
        
        public static string RS_NeuesProjekt {
            get {
                return ResourceManager.GetString("RS_NeuesProjekt", resourceCulture);
            }
        }
        
        public static string RS_NeuesRelease {
            get {
                return ResourceManager.GetString("RS_NeuesRelease", resourceCulture);
            }
        }
        
        public static string RS_NeuesReleaseErhaeltlich {
            get {
                return ResourceManager.GetString("RS_NeuesReleaseErhaeltlich", resourceCulture);
            }
        }
        
        public static string RS_NeuesUnternehmen {
            get {
                return ResourceManager.GetString("RS_NeuesUnternehmen", resourceCulture);
            }
        }
        
        public static string RS_NeueVersionDesProgrammsVerfuegbar {
            get {
                return ResourceManager.GetString("RS_NeueVersionDesProgrammsVerfuegbar", resourceCulture);
            }
        }
        
        public static string RS_NeueVersionVerfuegbar {
            get {
                return ResourceManager.GetString("RS_NeueVersionVerfuegbar", resourceCulture);
            }
        }
        
        public static string RS_NichtAktiviert {
            get {
                return ResourceManager.GetString("RS_NichtAktiviert", resourceCulture);
            }
        }
        
        public static string RS_NichtDefiniert {
            get {
                return ResourceManager.GetString("RS_NichtDefiniert", resourceCulture);
            }
        }
        
        public static string RS_NichtGewerblich {
            get {
                return ResourceManager.GetString("RS_NichtGewerblich", resourceCulture);
            }
        }
        
        public static string RS_NichtVorhanden {
            get {
                return ResourceManager.GetString("RS_NichtVorhanden", resourceCulture);
            }
        }
        
        public static string RS_Niedertemperaturheizkreis {
            get {
                return ResourceManager.GetString("RS_Niedertemperaturheizkreis", resourceCulture);
            }
        }
        
        public static string RS_NiederUndHochtemperaturheizkreis {
            get {
                return ResourceManager.GetString("RS_NiederUndHochtemperaturheizkreis", resourceCulture);
            }
        }
        
        public static string RS_NiedrigerWirkungsgrad {
            get {
                return ResourceManager.GetString("RS_NiedrigerWirkungsgrad", resourceCulture);
            }
        }
        
        public static string RS_NiedrigsteAussentemperatur {
            get {
                return ResourceManager.GetString("RS_NiedrigsteAussentemperatur", resourceCulture);
            }
        }
        
        public static string RS_No {
            get {
                return ResourceManager.GetString("RS_No", resourceCulture);
            }
        }
        
        public static string RS_NoMailApplicationFoundMessage {
            get {
                return ResourceManager.GetString("RS_NoMailApplicationFoundMessage", resourceCulture);
            }
        }
        
        public static string RS_Norden {
            get {
                return ResourceManager.GetString("RS_Norden", resourceCulture);
            }
        }
        
        public static string RS_Norden_N {
            get {
                return ResourceManager.GetString("RS_Norden_N", resourceCulture);
            }
        }
    }
}
