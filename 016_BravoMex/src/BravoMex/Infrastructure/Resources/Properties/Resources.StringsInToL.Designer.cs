namespace BravoMex.Infrastructure.Resources.Properties {
    public partial class Resources {
        
        public static string RS_Inbetriebnahme {
            get {
                return ResourceManager.GetString("RS_Inbetriebnahme", resourceCulture);
            }
        }
        
        public static string RS_InbetriebnahmederAnlage {
            get {
                return ResourceManager.GetString("RS_InbetriebnahmederAnlage", resourceCulture);
            }
        }
        
        public static string RS_InDenMeistenFaellenTrittDiesesProblemAuf_wennFestplattennutzungsgrenzenNichtAusreichen_umDateienDufEinemNetzlaufwerkUnterzubringen {
            get {
                return ResourceManager.GetString("RS_InDenMeistenFaellenTrittDiesesProblemAuf_wennFestplattennutzungsgrenzenNichtAusreic" +
                        "hen_umDateienDufEinemNetzlaufwerkUnterzubringen", resourceCulture);
            }
        }
        
        public static string RS_InDerDatenbankWurdenKeineSelbstErstelltenDatensaetzeGefunden {
            get {
                return ResourceManager.GetString("RS_InDerDatenbankWurdenKeineSelbstErstelltenDatensaetzeGefunden", resourceCulture);
            }
        }
        
        public static string RS_Info {
            get {
                return ResourceManager.GetString("RS_Info", resourceCulture);
            }
        }
        
        public static string RS_InfoCapacityIfLithium {
            get {
                return ResourceManager.GetString("RS_InfoCapacityIfLithium", resourceCulture);
            }
        }
        
        public static string RS_Information {
            get {
                return ResourceManager.GetString("RS_Information", resourceCulture);
            }
        }
        
        public static string RS_InfoTextBeiHovernCalculateLCButton {
            get {
                return ResourceManager.GetString("RS_InfoTextBeiHovernCalculateLCButton", resourceCulture);
            }
        }
        
        public static string RS_InfoZu {
            get {
                return ResourceManager.GetString("RS_InfoZu", resourceCulture);
            }
        }
        
        public static string RS_Inhalt {
            get {
                return ResourceManager.GetString("RS_Inhalt", resourceCulture);
            }
        }
        
        public static string RS_Inhalte {
            get {
                return ResourceManager.GetString("RS_Inhalte", resourceCulture);
            }
        }
        
        public static string RS_InhaltEinfuegen {
            get {
                return ResourceManager.GetString("RS_InhaltEinfuegen", resourceCulture);
            }
        }
        
        public static string RS_InhaltErstellen {
            get {
                return ResourceManager.GetString("RS_InhaltErstellen", resourceCulture);
            }
        }
        
        public static string RS_IniDateiAufOneDriveGeradeInBenutzung {
            get {
                return ResourceManager.GetString("RS_IniDateiAufOneDriveGeradeInBenutzung", resourceCulture);
            }
        }
        
        public static string RS_Inkl {
            get {
                return ResourceManager.GetString("RS_Inkl", resourceCulture);
            }
        }
        
        public static string RS_Innenwiderstand {
            get {
                return ResourceManager.GetString("RS_Innenwiderstand", resourceCulture);
            }
        }
        
        public static string RS_InnenwiderstandInMilliohm {
            get {
                return ResourceManager.GetString("RS_InnenwiderstandInMilliohm", resourceCulture);
            }
        }
        
        public static string RS_InselwechselrichterEnergie {
            get {
                return ResourceManager.GetString("RS_InselwechselrichterEnergie", resourceCulture);
            }
        }
        
        public static string RS_InselwechselrichterEntladen {
            get {
                return ResourceManager.GetString("RS_InselwechselrichterEntladen", resourceCulture);
            }
        }
        
        public static string RS_InselwechselrichterLaden {
            get {
                return ResourceManager.GetString("RS_InselwechselrichterLaden", resourceCulture);
            }
        }
        
        public static string RS_InselwechselrichterLeistung {
            get {
                return ResourceManager.GetString("RS_InselwechselrichterLeistung", resourceCulture);
            }
        }
        
        public static string RS_Installationsart {
            get {
                return ResourceManager.GetString("RS_Installationsart", resourceCulture);
            }
        }
        
        public static string RS_Installationskosten {
            get {
                return ResourceManager.GetString("RS_Installationskosten", resourceCulture);
            }
        }
        
        public static string RS_InstallierenSieIhrProgrammErneut {
            get {
                return ResourceManager.GetString("RS_InstallierenSieIhrProgrammErneut", resourceCulture);
            }
        }
        
        public static string RS_InstallierteElemente {
            get {
                return ResourceManager.GetString("RS_InstallierteElemente", resourceCulture);
            }
        }
        
        public static string RS_IntegrierterPoweroptimizer {
            get {
                return ResourceManager.GetString("RS_IntegrierterPoweroptimizer", resourceCulture);
            }
        }
        
        public static string RS_Internet {
            get {
                return ResourceManager.GetString("RS_Internet", resourceCulture);
            }
        }
        
        public static string RS_Intervall {
            get {
                return ResourceManager.GetString("RS_Intervall", resourceCulture);
            }
        }
        
        public static string RS_InTestversionNichtVerfügbar {
            get {
                return ResourceManager.GetString("RS_InTestversionNichtVerfügbar", resourceCulture);
            }
        }
        
        public static string RS_Investitionen {
            get {
                return ResourceManager.GetString("RS_Investitionen", resourceCulture);
            }
        }
        
        public static string RS_Investitionskosten {
            get {
                return ResourceManager.GetString("RS_Investitionskosten", resourceCulture);
            }
        }
        
        public static string RS_ISOCodeUSA {
            get {
                return ResourceManager.GetString("RS_ISOCodeUSA", resourceCulture);
            }
        }
        
        public static string RS_IsotropeStrahlungGen {
            get {
                return ResourceManager.GetString("RS_IsotropeStrahlungGen", resourceCulture);
            }
        }
        
        public static string RS_IstLizenziertUnter {
            get {
                return ResourceManager.GetString("RS_IstLizenziertUnter", resourceCulture);
            }
        }
        
        public static string RS_Ja {
            get {
                return ResourceManager.GetString("RS_Ja", resourceCulture);
            }
        }
        
        public static string RS_JaehrlicheEinsparunganStromkosten {
            get {
                return ResourceManager.GetString("RS_JaehrlicheEinsparunganStromkosten", resourceCulture);
            }
        }
        
        public static string RS_JaehrlicheEnergiekosten {
            get {
                return ResourceManager.GetString("RS_JaehrlicheEnergiekosten", resourceCulture);
            }
        }
        
        public static string RS_JaehrlicheKosten {
            get {
                return ResourceManager.GetString("RS_JaehrlicheKosten", resourceCulture);
            }
        }
        
        public static string RS_JaehrlicherCashFlow {
            get {
                return ResourceManager.GetString("RS_JaehrlicherCashFlow", resourceCulture);
            }
        }
        
        public static string RS_JaehrlicherGesamtverbrauch {
            get {
                return ResourceManager.GetString("RS_JaehrlicherGesamtverbrauch", resourceCulture);
            }
        }
        
        public static string RS_JaehrlicherVerbrauch {
            get {
                return ResourceManager.GetString("RS_JaehrlicherVerbrauch", resourceCulture);
            }
        }
        
        public static string RS_JaehrlicheStromkosten {
            get {
                return ResourceManager.GetString("RS_JaehrlicheStromkosten", resourceCulture);
            }
        }
        
        public static string RS_JaehrlicheVerguetungAusDirektvermarktung {
            get {
                return ResourceManager.GetString("RS_JaehrlicheVerguetungAusDirektvermarktung", resourceCulture);
            }
        }
        
        public static string RS_Jahr {
            get {
                return ResourceManager.GetString("RS_Jahr", resourceCulture);
            }
        }
        
        public static string RS_Jahr_SchonEingegeben {
            get {
                return ResourceManager.GetString("RS_Jahr_SchonEingegeben", resourceCulture);
            }
        }
        
        public static string RS_Jahre {
            get {
                return ResourceManager.GetString("RS_Jahre", resourceCulture);
            }
        }
        
        public static string RS_Jahren {
            get {
                return ResourceManager.GetString("RS_Jahren", resourceCulture);
            }
        }
        
        public static string RS_JahresmittelDerTemperatur {
            get {
                return ResourceManager.GetString("RS_JahresmittelDerTemperatur", resourceCulture);
            }
        }
        
        public static string rs_Jahresstrombedarf {
            get {
                return ResourceManager.GetString("rs_Jahresstrombedarf", resourceCulture);
            }
        }
        
        public static string RS_JahresstrombedarfInKWH {
            get {
                return ResourceManager.GetString("RS_JahresstrombedarfInKWH", resourceCulture);
            }
        }
        
        public static string RS_JahressummeDerGlobalstrahlung {
            get {
                return ResourceManager.GetString("RS_JahressummeDerGlobalstrahlung", resourceCulture);
            }
        }
        
        public static string RS_Jahresverbrauch {
            get {
                return ResourceManager.GetString("RS_Jahresverbrauch", resourceCulture);
            }
        }
        
        public static string RS_Jahresverlauf {
            get {
                return ResourceManager.GetString("RS_Jahresverlauf", resourceCulture);
            }
        }
        
        public static string RS_JahresverlaufUnterschiedlich {
            get {
                return ResourceManager.GetString("RS_JahresverlaufUnterschiedlich", resourceCulture);
            }
        }
        
        public static string Rs_Jahreswert {
            get {
                return ResourceManager.GetString("Rs_Jahreswert", resourceCulture);
            }
        }
        
        public static string RS_Jahreszeitwie_Standardlastprofil {
            get {
                return ResourceManager.GetString("RS_Jahreszeitwie_Standardlastprofil", resourceCulture);
            }
        }
        
        public static string RS_jährlich {
            get {
                return ResourceManager.GetString("RS_jährlich", resourceCulture);
            }
        }
        
        public static string RS_jährliche_Bilanzierung {
            get {
                return ResourceManager.GetString("RS_jährliche_Bilanzierung", resourceCulture);
            }
        }
        
        public static string RS_Jan {
            get {
                return ResourceManager.GetString("RS_Jan", resourceCulture);
            }
        }
        
        public static string RS_Januar {
            get {
                return ResourceManager.GetString("RS_Januar", resourceCulture);
            }
        }
        
        public static string RS_JeNachGewaehltemLayoutUnterscheidenSichTitelseiteUndKopfzeilenImAufbauUndInhalt {
            get {
                return ResourceManager.GetString("RS_JeNachGewaehltemLayoutUnterscheidenSichTitelseiteUndKopfzeilenImAufbauUndInhalt", resourceCulture);
            }
        }
        
        public static string RS_JetztInstallieren {
            get {
                return ResourceManager.GetString("RS_JetztInstallieren", resourceCulture);
            }
        }
        
        public static string RS_Jul {
            get {
                return ResourceManager.GetString("RS_Jul", resourceCulture);
            }
        }
        
        public static string RS_Juli {
            get {
                return ResourceManager.GetString("RS_Juli", resourceCulture);
            }
        }
        
        public static string RS_Jun {
            get {
                return ResourceManager.GetString("RS_Jun", resourceCulture);
            }
        }
        
        public static string RS_Juni {
            get {
                return ResourceManager.GetString("RS_Juni", resourceCulture);
            }
        }
        
        public static string RS_Kabel {
            get {
                return ResourceManager.GetString("RS_Kabel", resourceCulture);
            }
        }
        
        public static string RS_KabelFarbig {
            get {
                return ResourceManager.GetString("RS_KabelFarbig", resourceCulture);
            }
        }
        
        public static string RS_Kabellaenge {
            get {
                return ResourceManager.GetString("RS_Kabellaenge", resourceCulture);
            }
        }
        
        public static string RS_Kabelplan {
            get {
                return ResourceManager.GetString("RS_Kabelplan", resourceCulture);
            }
        }
        
        public static string RS_Kabelquerschnitt {
            get {
                return ResourceManager.GetString("RS_Kabelquerschnitt", resourceCulture);
            }
        }
        
        public static string RS_KabelquerschnittDerACHauptleitung {
            get {
                return ResourceManager.GetString("RS_KabelquerschnittDerACHauptleitung", resourceCulture);
            }
        }
        
        public static string RS_KabelquerschnittDerDCHauptleitung {
            get {
                return ResourceManager.GetString("RS_KabelquerschnittDerDCHauptleitung", resourceCulture);
            }
        }
        
        public static string RS_KabelquerschnittDerStringleitung {
            get {
                return ResourceManager.GetString("RS_KabelquerschnittDerStringleitung", resourceCulture);
            }
        }
        
        public static string RS_Kabels {
            get {
                return ResourceManager.GetString("RS_Kabels", resourceCulture);
            }
        }
        
        public static string RS_Kabeltyp {
            get {
                return ResourceManager.GetString("RS_Kabeltyp", resourceCulture);
            }
        }
        
        public static string RS_Kabeluebersicht {
            get {
                return ResourceManager.GetString("RS_Kabeluebersicht", resourceCulture);
            }
        }
        
        public static string RS_Kabelverluste {
            get {
                return ResourceManager.GetString("RS_Kabelverluste", resourceCulture);
            }
        }
        
        public static string RS_KabelZu {
            get {
                return ResourceManager.GetString("RS_KabelZu", resourceCulture);
            }
        }
        
        public static string RS_Kaffeemaschine {
            get {
                return ResourceManager.GetString("RS_Kaffeemaschine", resourceCulture);
            }
        }
        
        public static string RS_Kapazitaet {
            get {
                return ResourceManager.GetString("RS_Kapazitaet", resourceCulture);
            }
        }
        
        public static string RS_KapazitaetBeiT0167 {
            get {
                return ResourceManager.GetString("RS_KapazitaetBeiT0167", resourceCulture);
            }
        }
        
        public static string RS_KapazitaetBeiT05 {
            get {
                return ResourceManager.GetString("RS_KapazitaetBeiT05", resourceCulture);
            }
        }
        
        public static string RS_KapazitaetBeiT1 {
            get {
                return ResourceManager.GetString("RS_KapazitaetBeiT1", resourceCulture);
            }
        }
        
        public static string RS_KapazitaetBeiT10 {
            get {
                return ResourceManager.GetString("RS_KapazitaetBeiT10", resourceCulture);
            }
        }
        
        public static string RS_KapazitaetBeiT100 {
            get {
                return ResourceManager.GetString("RS_KapazitaetBeiT100", resourceCulture);
            }
        }
        
        public static string RS_KapazitaetBeiT5 {
            get {
                return ResourceManager.GetString("RS_KapazitaetBeiT5", resourceCulture);
            }
        }
        
        public static string RS_KapazitaetInAh {
            get {
                return ResourceManager.GetString("RS_KapazitaetInAh", resourceCulture);
            }
        }
        
        public static string RS_Kapazitaetskennlinie {
            get {
                return ResourceManager.GetString("RS_Kapazitaetskennlinie", resourceCulture);
            }
        }
        
        public static string RS_Kapitalwert {
            get {
                return ResourceManager.GetString("RS_Kapitalwert", resourceCulture);
            }
        }
        
        public static string RS_Kapitalzins {
            get {
                return ResourceManager.GetString("RS_Kapitalzins", resourceCulture);
            }
        }
        
        public static string rs_Kappung {
            get {
                return ResourceManager.GetString("rs_Kappung", resourceCulture);
            }
        }
        
        public static string RS_KartenanbieterWechseln {
            get {
                return ResourceManager.GetString("RS_KartenanbieterWechseln", resourceCulture);
            }
        }
        
        public static string RS_KarteRotieren {
            get {
                return ResourceManager.GetString("RS_KarteRotieren", resourceCulture);
            }
        }
        
        public static string RS_Kein_Bild_vorhanden {
            get {
                return ResourceManager.GetString("RS_Kein_Bild_vorhanden", resourceCulture);
            }
        }
        
        public static string RS_Keine {
            get {
                return ResourceManager.GetString("RS_Keine", resourceCulture);
            }
        }
        
        public static string RS_Keine_Anlage {
            get {
                return ResourceManager.GetString("RS_Keine_Anlage", resourceCulture);
            }
        }
        
        public static string RS_KeineAuswahl {
            get {
                return ResourceManager.GetString("RS_KeineAuswahl", resourceCulture);
            }
        }
        
        public static string RS_KeineAutosaveDateienVorhanden {
            get {
                return ResourceManager.GetString("RS_KeineAutosaveDateienVorhanden", resourceCulture);
            }
        }
        
        public static string RS_KeineBatterieWRVerschaltung {
            get {
                return ResourceManager.GetString("RS_KeineBatterieWRVerschaltung", resourceCulture);
            }
        }
        
        public static string Rs_KeineFlaechenVorhanden {
            get {
                return ResourceManager.GetString("Rs_KeineFlaechenVorhanden", resourceCulture);
            }
        }
        
        public static string RS_KeineFunktion {
            get {
                return ResourceManager.GetString("RS_KeineFunktion", resourceCulture);
            }
        }
        
        public static string RS_KeinEintrag {
            get {
                return ResourceManager.GetString("RS_KeinEintrag", resourceCulture);
            }
        }
        
        public static string RS_KeineKlimadatenGefunden {
            get {
                return ResourceManager.GetString("RS_KeineKlimadatenGefunden", resourceCulture);
            }
        }
        
        public static string RS_KeineLeerenEintraege {
            get {
                return ResourceManager.GetString("RS_KeineLeerenEintraege", resourceCulture);
            }
        }
        
        public static string RS_Keiner {
            get {
                return ResourceManager.GetString("RS_Keiner", resourceCulture);
            }
        }
        
        public static string RS_KeineRückseitenStrahlung {
            get {
                return ResourceManager.GetString("RS_KeineRückseitenStrahlung", resourceCulture);
            }
        }
        
        public static string RS_KeineSimulation {
            get {
                return ResourceManager.GetString("RS_KeineSimulation", resourceCulture);
            }
        }
        
        public static string RS_KeineZalbeRaWechselrichterGewaehlt {
            get {
                return ResourceManager.GetString("RS_KeineZalbeRaWechselrichterGewaehlt", resourceCulture);
            }
        }
        
        public static string RS_KeineVerbindungZumInternetVorhanden {
            get {
                return ResourceManager.GetString("RS_KeineVerbindungZumInternetVorhanden", resourceCulture);
            }
        }
        
        public static string RS_KeineWeitereEinschraenkung {
            get {
                return ResourceManager.GetString("RS_KeineWeitereEinschraenkung", resourceCulture);
            }
        }
        
        public static string RS_KeinInternetVorhandenKeinNEC {
            get {
                return ResourceManager.GetString("RS_KeinInternetVorhandenKeinNEC", resourceCulture);
            }
        }
        
        public static string RS_KeinLastabwurf {
            get {
                return ResourceManager.GetString("RS_KeinLastabwurf", resourceCulture);
            }
        }
        
        public static string RS_KeinLeseberechtigungDerDate {
            get {
                return ResourceManager.GetString("RS_KeinLeseberechtigungDerDate", resourceCulture);
            }
        }
        
        public static string RS_KeinSchaltjahrAnzahlTage366 {
            get {
                return ResourceManager.GetString("RS_KeinSchaltjahrAnzahlTage366", resourceCulture);
            }
        }
        
        public static string RS_KeinZugriffAufBereitsSelbstErstellteDatensaetze {
            get {
                return ResourceManager.GetString("RS_KeinZugriffAufBereitsSelbstErstellteDatensaetze", resourceCulture);
            }
        }
        
        public static string RS_Kelvin {
            get {
                return ResourceManager.GetString("RS_Kelvin", resourceCulture);
            }
        }
        
        public static string RS_Kennlinie {
            get {
                return ResourceManager.GetString("RS_Kennlinie", resourceCulture);
            }
        }
        
        public static string RS_Kennlinien {
            get {
                return ResourceManager.GetString("RS_Kennlinien", resourceCulture);
            }
        }
        
        public static string RS_KennlinienAufzeichenFuerModuleVonMPPTracker {
            get {
                return ResourceManager.GetString("RS_KennlinienAufzeichenFuerModuleVonMPPTracker", resourceCulture);
            }
        }
        
        public static string RS_KennlinienInProjektdateiSpeichern {
            get {
                return ResourceManager.GetString("RS_KennlinienInProjektdateiSpeichern", resourceCulture);
            }
        }
        
        public static string RS_KennlinienVerlauf {
            get {
                return ResourceManager.GetString("RS_KennlinienVerlauf", resourceCulture);
            }
        }
        
        public static string RS_Kennwerte_bei_Schwachlicht {
            get {
                return ResourceManager.GetString("RS_Kennwerte_bei_Schwachlicht", resourceCulture);
            }
        }
        
        public static string RS_Kennwerte_bei_STC {
            get {
                return ResourceManager.GetString("RS_Kennwerte_bei_STC", resourceCulture);
            }
        }
        
        public static string RS_Kessel {
            get {
                return ResourceManager.GetString("RS_Kessel", resourceCulture);
            }
        }
        
        public static string RS_KiloWatt {
            get {
                return ResourceManager.GetString("RS_KiloWatt", resourceCulture);
            }
        }
        
        public static string RS_Kilowattstunden {
            get {
                return ResourceManager.GetString("RS_Kilowattstunden", resourceCulture);
            }
        }
        
        public static string RS_KilowattstundenProQuadratmeter {
            get {
                return ResourceManager.GetString("RS_KilowattstundenProQuadratmeter", resourceCulture);
            }
        }
        
        public static string RS_Klaeranlagen {
            get {
                return ResourceManager.GetString("RS_Klaeranlagen", resourceCulture);
            }
        }
        
        public static string RS_KleineAbweichungenIndenSummenKoennenDurchRundungEntstehen {
            get {
                return ResourceManager.GetString("RS_KleineAbweichungenIndenSummenKoennenDurchRundungEntstehen", resourceCulture);
            }
        }
        
        public static string RS_KlickenSieHier {
            get {
                return ResourceManager.GetString("RS_KlickenSieHier", resourceCulture);
            }
        }
        
        public static string RS_Klimadaten {
            get {
                return ResourceManager.GetString("RS_Klimadaten", resourceCulture);
            }
        }
        
        public static string rs_Klimadaten_nach_DIN_V_18599_10 {
            get {
                return ResourceManager.GetString("rs_Klimadaten_nach_DIN_V_18599_10", resourceCulture);
            }
        }
        
        public static string RS_KlimadatenAlsStandardSpeichern {
            get {
                return ResourceManager.GetString("RS_KlimadatenAlsStandardSpeichern", resourceCulture);
            }
        }
        
        public static string RS_KlimadatenauswahlOeffnen {
            get {
                return ResourceManager.GetString("RS_KlimadatenauswahlOeffnen", resourceCulture);
            }
        }
        
        public static string RS_KlimadatenKonntenNichtGefundenWerden {
            get {
                return ResourceManager.GetString("RS_KlimadatenKonntenNichtGefundenWerden", resourceCulture);
            }
        }
        
        public static string RS_KlimadatenKorruptImProjekt {
            get {
                return ResourceManager.GetString("RS_KlimadatenKorruptImProjekt", resourceCulture);
            }
        }
        
        public static string RS_KlimadatenKorruptImUserVerzeichnis {
            get {
                return ResourceManager.GetString("RS_KlimadatenKorruptImUserVerzeichnis", resourceCulture);
            }
        }
        
        public static string RS_KlimadatenUngleich3DPlanung {
            get {
                return ResourceManager.GetString("RS_KlimadatenUngleich3DPlanung", resourceCulture);
            }
        }
        
        public static string RS_KlimadatenUngleich3DPlanung_K2System {
            get {
                return ResourceManager.GetString("RS_KlimadatenUngleich3DPlanung_K2System", resourceCulture);
            }
        }
        
        public static string RS_km {
            get {
                return ResourceManager.GetString("RS_km", resourceCulture);
            }
        }
        
        public static string RS_KombinierenDerVerschaltungen {
            get {
                return ResourceManager.GetString("RS_KombinierenDerVerschaltungen", resourceCulture);
            }
        }
        
        public static string RS_Komma {
            get {
                return ResourceManager.GetString("RS_Komma", resourceCulture);
            }
        }
        
        public static string RS_Kommentar {
            get {
                return ResourceManager.GetString("RS_Kommentar", resourceCulture);
            }
        }
        
        public static string RS_KommentarZuLang {
            get {
                return ResourceManager.GetString("RS_KommentarZuLang", resourceCulture);
            }
        }
        
        public static string RS_Komponenten {
            get {
                return ResourceManager.GetString("RS_Komponenten", resourceCulture);
            }
        }
        
        public static string RS_Konfiguration {
            get {
                return ResourceManager.GetString("RS_Konfiguration", resourceCulture);
            }
        }
        
        public static string RS_KonfigurationAuswaehlen {
            get {
                return ResourceManager.GetString("RS_KonfigurationAuswaehlen", resourceCulture);
            }
        }
        
        public static string RS_KonnteDateiNichtSpeichern {
            get {
                return ResourceManager.GetString("RS_KonnteDateiNichtSpeichern", resourceCulture);
            }
        }
        
        public static string RS_KontrollierenSieNachDerAktualisierungDasPVSystem {
            get {
                return ResourceManager.GetString("RS_KontrollierenSieNachDerAktualisierungDasPVSystem", resourceCulture);
            }
        }
        
        public static string RS_KonvertierungsfehlerInDatensat {
            get {
                return ResourceManager.GetString("RS_KonvertierungsfehlerInDatensat", resourceCulture);
            }
        }
        
        public static string RS_KoordinatenAusKlimastandort {
            get {
                return ResourceManager.GetString("RS_KoordinatenAusKlimastandort", resourceCulture);
            }
        }
        
        public static string RS_Kopie {
            get {
                return ResourceManager.GetString("RS_Kopie", resourceCulture);
            }
        }
        
        public static string RS_Kopieren {
            get {
                return ResourceManager.GetString("RS_Kopieren", resourceCulture);
            }
        }
        
        public static string RS_KopplungsartMussBeiAllenBatteriesystemenIdentischSein {
            get {
                return ResourceManager.GetString("RS_KopplungsartMussBeiAllenBatteriesystemenIdentischSein", resourceCulture);
            }
        }
        
        public static string RS_Kosten_mit_Solaranlage {
            get {
                return ResourceManager.GetString("RS_Kosten_mit_Solaranlage", resourceCulture);
            }
        }
        
        public static string RS_Kosten_ohne_Solaranlage {
            get {
                return ResourceManager.GetString("RS_Kosten_ohne_Solaranlage", resourceCulture);
            }
        }
        
        public static string RS_KostenDerKabel {
            get {
                return ResourceManager.GetString("RS_KostenDerKabel", resourceCulture);
            }
        }
        
        public static string RS_Kostenersparnisse {
            get {
                return ResourceManager.GetString("RS_Kostenersparnisse", resourceCulture);
            }
        }
        
        public static string RS_KostenloseWebinareFuerEinsteiger {
            get {
                return ResourceManager.GetString("RS_KostenloseWebinareFuerEinsteiger", resourceCulture);
            }
        }
        
        public static string RS_KostenUeberBetrachtungszeitraum {
            get {
                return ResourceManager.GetString("RS_KostenUeberBetrachtungszeitraum", resourceCulture);
            }
        }
        
        public static string RS_Krankenhaus14000m2 {
            get {
                return ResourceManager.GetString("RS_Krankenhaus14000m2", resourceCulture);
            }
        }
        
        public static string RS_Krankenhaus16000m2 {
            get {
                return ResourceManager.GetString("RS_Krankenhaus16000m2", resourceCulture);
            }
        }
        
        public static string RS_Krankenhaus300Betten {
            get {
                return ResourceManager.GetString("RS_Krankenhaus300Betten", resourceCulture);
            }
        }
        
        public static string RS_Krankenhaus400Betten {
            get {
                return ResourceManager.GetString("RS_Krankenhaus400Betten", resourceCulture);
            }
        }
        
        public static string RS_Krankenhaus434Betten {
            get {
                return ResourceManager.GetString("RS_Krankenhaus434Betten", resourceCulture);
            }
        }
        
        public static string RS_Krankenhaus450kWElektr {
            get {
                return ResourceManager.GetString("RS_Krankenhaus450kWElektr", resourceCulture);
            }
        }
        
        public static string rs_Kreditart {
            get {
                return ResourceManager.GetString("rs_Kreditart", resourceCulture);
            }
        }
        
        public static string RS_Kredite {
            get {
                return ResourceManager.GetString("RS_Kredite", resourceCulture);
            }
        }
        
        public static string RS_Kredittilgungen {
            get {
                return ResourceManager.GetString("RS_Kredittilgungen", resourceCulture);
            }
        }
        
        public static string RS_Kreditzinsen {
            get {
                return ResourceManager.GetString("RS_Kreditzinsen", resourceCulture);
            }
        }
        
        public static string RS_KriterienZurBerechnung {
            get {
                return ResourceManager.GetString("RS_KriterienZurBerechnung", resourceCulture);
            }
        }
        
        public static string RS_Kuehlschrank {
            get {
                return ResourceManager.GetString("RS_Kuehlschrank", resourceCulture);
            }
        }
        
        public static string rs_Kumilierter_Saldo {
            get {
                return ResourceManager.GetString("rs_Kumilierter_Saldo", resourceCulture);
            }
        }
        
        public static string RS_Kumulierter_Cashflow_abzueglich_Kredite {
            get {
                return ResourceManager.GetString("RS_Kumulierter_Cashflow_abzueglich_Kredite", resourceCulture);
            }
        }
        
        public static string RS_KumulierterCashflow {
            get {
                return ResourceManager.GetString("RS_KumulierterCashflow", resourceCulture);
            }
        }
        
        public static string RS_Kunde {
            get {
                return ResourceManager.GetString("RS_Kunde", resourceCulture);
            }
        }
        
        public static string RS_Kundendaten {
            get {
                return ResourceManager.GetString("RS_Kundendaten", resourceCulture);
            }
        }
        
        public static string RS_Kundennr {
            get {
                return ResourceManager.GetString("RS_Kundennr", resourceCulture);
            }
        }
        
        public static string RS_Kundennummer {
            get {
                return ResourceManager.GetString("RS_Kundennummer", resourceCulture);
            }
        }
        
        public static string RS_Kundenpraesentation {
            get {
                return ResourceManager.GetString("RS_Kundenpraesentation", resourceCulture);
            }
        }
        
        public static string RS_Kupfer {
            get {
                return ResourceManager.GetString("RS_Kupfer", resourceCulture);
            }
        }
        
        public static string RS_Kurve {
            get {
                return ResourceManager.GetString("RS_Kurve", resourceCulture);
            }
        }
        
        public static string RS_Kurzanleitung {
            get {
                return ResourceManager.GetString("RS_Kurzanleitung", resourceCulture);
            }
        }
        
        public static string RS_Kurzbezeichnung {
            get {
                return ResourceManager.GetString("RS_Kurzbezeichnung", resourceCulture);
            }
        }
        
        public static string RS_Kurzschlussstrom {
            get {
                return ResourceManager.GetString("RS_Kurzschlussstrom", resourceCulture);
            }
        }
        
        public static string RS_Kurzschlussstrom_A {
            get {
                return ResourceManager.GetString("RS_Kurzschlussstrom_A", resourceCulture);
            }
        }
        
        public static string RS_Kurzschlussstrom_LL_inA {
            get {
                return ResourceManager.GetString("RS_Kurzschlussstrom_LL_inA", resourceCulture);
            }
        }
        
        public static string RS_KurzschlussstromBeiTeillast {
            get {
                return ResourceManager.GetString("RS_KurzschlussstromBeiTeillast", resourceCulture);
            }
        }
        
        public static string RS_KurzschlussstrompruefungIEC60364 {
            get {
                return ResourceManager.GetString("RS_KurzschlussstrompruefungIEC60364", resourceCulture);
            }
        }
        
        public static string RS_Kurzzeitverbraucher_zBKaffeemaschine {
            get {
                return ResourceManager.GetString("RS_Kurzzeitverbraucher_zBKaffeemaschine", resourceCulture);
            }
        }
        
        public static string RS_kWh {
            get {
                return ResourceManager.GetString("RS_kWh", resourceCulture);
            }
        }
        
        public static string RS_KwhKumuliert {
            get {
                return ResourceManager.GetString("RS_KwhKumuliert", resourceCulture);
            }
        }
        
        public static string RS_kWp {
            get {
                return ResourceManager.GetString("RS_kWp", resourceCulture);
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
    }
}
