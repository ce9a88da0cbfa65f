namespace BravoMex.Infrastructure.Resources.Properties {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen lokalisierter Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde automatisch von der StronglyTypedResourceBuilder-Klasse
    // über ein Tool wie ResGen oder Visual Studio generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der Option /str erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class Resources {

        public static string RS_Rundsteuerempfaenger_Vereinfacht {
            get {
                return ResourceManager.GetString("RS_Rundsteuerempfaenger_Vereinfacht", resourceCulture);
            }
        }
        
        public static string RS_Sachnummer {
            get {
                return ResourceManager.GetString("RS_Sachnummer", resourceCulture);
            }
        }
        
        public static string RS_Saettigungsstrom_Parameter_Cs1_inAProK3 {
            get {
                return ResourceManager.GetString("RS_Saettigungsstrom_Parameter_Cs1_inAProK3", resourceCulture);
            }
        }
        
        public static string RS_Saettigungsstrom_Parameter_Cs2_inAProK25 {
            get {
                return ResourceManager.GetString("RS_Saettigungsstrom_Parameter_Cs2_inAProK25", resourceCulture);
            }
        }
        
        public static string RS_SaettigungsstromParameterCS1_Link {
            get {
                return ResourceManager.GetString("RS_SaettigungsstromParameterCS1_Link", resourceCulture);
            }
        }
        
        public static string RS_SaettigungsstromParameterCS2_Link {
            get {
                return ResourceManager.GetString("RS_SaettigungsstromParameterCS2_Link", resourceCulture);
            }
        }
        
        public static string RS_Saettiungsstrom_ParameterCs1 {
            get {
                return ResourceManager.GetString("RS_Saettiungsstrom_ParameterCs1", resourceCulture);
            }
        }
        
        public static string RS_Saettiungsstrom_ParameterCs2 {
            get {
                return ResourceManager.GetString("RS_Saettiungsstrom_ParameterCs2", resourceCulture);
            }
        }
        
        public static string RS_Salzwasser_Aquion {
            get {
                return ResourceManager.GetString("RS_Salzwasser_Aquion", resourceCulture);
            }
        }
        
        public static string RS_Sammelleitung {
            get {
                return ResourceManager.GetString("RS_Sammelleitung", resourceCulture);
            }
        }
        
        public static string RS_Samstag {
            get {
                return ResourceManager.GetString("RS_Samstag", resourceCulture);
            }
        }
        
        public static string RS_SaWochentag {
            get {
                return ResourceManager.GetString("RS_SaWochentag", resourceCulture);
            }
        }
        
        public static string RS_Schalter {
            get {
                return ResourceManager.GetString("RS_Schalter", resourceCulture);
            }
        }
        
        public static string RS_SchaltjahrGewaehltAnzahlTageNicht366 {
            get {
                return ResourceManager.GetString("RS_SchaltjahrGewaehltAnzahlTageNicht366", resourceCulture);
            }
        }
        
        public static string RS_Schaltplan {
            get {
                return ResourceManager.GetString("RS_Schaltplan", resourceCulture);
            }
        }
        
        public static string RS_Schaltschema {
            get {
                return ResourceManager.GetString("RS_Schaltschema", resourceCulture);
            }
        }
        
        public static string RS_Schaltzeichen_plural {
            get {
                return ResourceManager.GetString("RS_Schaltzeichen_plural", resourceCulture);
            }
        }
        
        public static string RS_Schaltzeichen_Plural_hinzufuegen {
            get {
                return ResourceManager.GetString("RS_Schaltzeichen_Plural_hinzufuegen", resourceCulture);
            }
        }
        
        public static string RS_SchaltzeichenAC_Kabel {
            get {
                return ResourceManager.GetString("RS_SchaltzeichenAC_Kabel", resourceCulture);
            }
        }
        
        public static string RS_SchaltzeichenImWechselrichter {
            get {
                return ResourceManager.GetString("RS_SchaltzeichenImWechselrichter", resourceCulture);
            }
        }
        
        public static string RS_SchaltzeichenNachVerbraucher {
            get {
                return ResourceManager.GetString("RS_SchaltzeichenNachVerbraucher", resourceCulture);
            }
        }
        
        public static string RS_SchaltzeichenNachWechselrichter {
            get {
                return ResourceManager.GetString("RS_SchaltzeichenNachWechselrichter", resourceCulture);
            }
        }
        
        public static string RS_SchaltzeichenVorVerbraucher {
            get {
                return ResourceManager.GetString("RS_SchaltzeichenVorVerbraucher", resourceCulture);
            }
        }
        
        public static string RS_Schieflast {
            get {
                return ResourceManager.GetString("RS_Schieflast", resourceCulture);
            }
        }
        
        public static string RS_Schieflastwert {
            get {
                return ResourceManager.GetString("RS_Schieflastwert", resourceCulture);
            }
        }
        
        public static string RS_SchlechtesterMonat {
            get {
                return ResourceManager.GetString("RS_SchlechtesterMonat", resourceCulture);
            }
        }
        
        public static string RS_Schliessen {
            get {
                return ResourceManager.GetString("RS_Schliessen", resourceCulture);
            }
        }
        
        public static string RS_Schnellzugriff {
            get {
                return ResourceManager.GetString("RS_Schnellzugriff", resourceCulture);
            }
        }
        
        public static string RS_Schnittstelle {
            get {
                return ResourceManager.GetString("RS_Schnittstelle", resourceCulture);
            }
        }
        
        public static string RS_SchnittstelleZuGestellsystemSoftwareK2Base {
            get {
                return ResourceManager.GetString("RS_SchnittstelleZuGestellsystemSoftwareK2Base", resourceCulture);
            }
        }
        
        public static string RS_Schornstein {
            get {
                return ResourceManager.GetString("RS_Schornstein", resourceCulture);
            }
        }
        
        public static string RS_Schreibgeschuetzt {
            get {
                return ResourceManager.GetString("RS_Schreibgeschuetzt", resourceCulture);
            }
        }
        
        public static string RS_Schule10000m2 {
            get {
                return ResourceManager.GetString("RS_Schule10000m2", resourceCulture);
            }
        }
        
        public static string RS_Schule18500m2 {
            get {
                return ResourceManager.GetString("RS_Schule18500m2", resourceCulture);
            }
        }
        
        public static string RS_SchuleMitSchwimmbad {
            get {
                return ResourceManager.GetString("RS_SchuleMitSchwimmbad", resourceCulture);
            }
        }
        
        public static string RS_SchutzleiterPE {
            get {
                return ResourceManager.GetString("RS_SchutzleiterPE", resourceCulture);
            }
        }
        
        public static string RS_SchwachlichtParameterSindUngueltig {
            get {
                return ResourceManager.GetString("RS_SchwachlichtParameterSindUngueltig", resourceCulture);
            }
        }
        
        public static string RS_Schwarz {
            get {
                return ResourceManager.GetString("RS_Schwarz", resourceCulture);
            }
        }
        
        public static string RS_Schwarz_Weiss {
            get {
                return ResourceManager.GetString("RS_Schwarz_Weiss", resourceCulture);
            }
        }
        
        public static string RS_Schwarzmatt {
            get {
                return ResourceManager.GetString("RS_Schwarzmatt", resourceCulture);
            }
        }
        
        public static string RS_Screenshots {
            get {
                return ResourceManager.GetString("RS_Screenshots", resourceCulture);
            }
        }
        
        public static string RS_ScreenshotsImQuerformat {
            get {
                return ResourceManager.GetString("RS_ScreenshotsImQuerformat", resourceCulture);
            }
        }
        
        public static string RS_Seite {
            get {
                return ResourceManager.GetString("RS_Seite", resourceCulture);
            }
        }
        
        public static string RS_Seitenformat {
            get {
                return ResourceManager.GetString("RS_Seitenformat", resourceCulture);
            }
        }
        
        public static string RS_SeitenwechselNichtErlaubt {
            get {
                return ResourceManager.GetString("RS_SeitenwechselNichtErlaubt", resourceCulture);
            }
        }
        
        public static string RS_Selbstentladung {
            get {
                return ResourceManager.GetString("RS_Selbstentladung", resourceCulture);
            }
        }
        
        public static string RS_SelbstentladungInProzentProMonat {
            get {
                return ResourceManager.GetString("RS_SelbstentladungInProzentProMonat", resourceCulture);
            }
        }
        
        public static string RS_SelectMapSection {
            get {
                return ResourceManager.GetString("RS_SelectMapSection", resourceCulture);
            }
        }
        
        public static string RS_SelektierteDiagrammbeschriftungBearbeiten {
            get {
                return ResourceManager.GetString("RS_SelektierteDiagrammbeschriftungBearbeiten", resourceCulture);
            }
        }
        
        public static string RS_SelektierteModulflaechenGemeinsamVerschalten {
            get {
                return ResourceManager.GetString("RS_SelektierteModulflaechenGemeinsamVerschalten", resourceCulture);
            }
        }
        
        public static string RS_Semikolon {
            get {
                return ResourceManager.GetString("RS_Semikolon", resourceCulture);
            }
        }
        
        public static string RS_Senden {
            get {
                return ResourceManager.GetString("RS_Senden", resourceCulture);
            }
        }
        
        public static string RS_Sep {
            get {
                return ResourceManager.GetString("RS_Sep", resourceCulture);
            }
        }
        
        public static string RS_September {
            get {
                return ResourceManager.GetString("RS_September", resourceCulture);
            }
        }
        
        public static string RS_SerializationManager_LoadAutosaveFiles {
            get {
                return ResourceManager.GetString("RS_SerializationManager_LoadAutosaveFiles", resourceCulture);
            }
        }
        
        public static string RS_Seriennummer {
            get {
                return ResourceManager.GetString("RS_Seriennummer", resourceCulture);
            }
        }
        
        public static string RS_Serienwiderstand_Rs {
            get {
                return ResourceManager.GetString("RS_Serienwiderstand_Rs", resourceCulture);
            }
        }
        
        public static string RS_Serienwiderstand_Rs_Ohm {
            get {
                return ResourceManager.GetString("RS_Serienwiderstand_Rs_Ohm", resourceCulture);
            }
        }
        
        public static string RS_SiAmorph {
            get {
                return ResourceManager.GetString("RS_SiAmorph", resourceCulture);
            }
        }
        
        public static string RS_SichernSieIhreBenutzerIds {
            get {
                return ResourceManager.GetString("RS_SichernSieIhreBenutzerIds", resourceCulture);
            }
        }
        
        public static string RS_Sicherung {
            get {
                return ResourceManager.GetString("RS_Sicherung", resourceCulture);
            }
        }
        
        public static string RS_Sicherungskopie {
            get {
                return ResourceManager.GetString("RS_Sicherungskopie", resourceCulture);
            }
        }
        
        public static string RS_Sichtbar {
            get {
                return ResourceManager.GetString("RS_Sichtbar", resourceCulture);
            }
        }
        
        public static string RS_SieBearbeitenDerzeitVersionDesDatensatzesAenderungenWerdenAlsVersionGespeichert {
            get {
                return ResourceManager.GetString("RS_SieBearbeitenDerzeitVersionDesDatensatzesAenderungenWerdenAlsVersionGespeichert", resourceCulture);
            }
        }
        
        public static string RS_SieBenoetigenEineBenutzerID {
            get {
                return ResourceManager.GetString("RS_SieBenoetigenEineBenutzerID", resourceCulture);
            }
        }
        
        public static string RS_SieBenoetigenEinenPDFViewerUmDasDokumentAnzuzeigen {
            get {
                return ResourceManager.GetString("RS_SieBenoetigenEinenPDFViewerUmDasDokumentAnzuzeigen", resourceCulture);
            }
        }
        
        public static string RS_SieBenoetigenSchreibrechteFuerDasVerzeichnis_ {
            get {
                return ResourceManager.GetString("RS_SieBenoetigenSchreibrechteFuerDasVerzeichnis_", resourceCulture);
            }
        }
        
        public static string RS_SieBesitzenBereits_BenutzerIDs {
            get {
                return ResourceManager.GetString("RS_SieBesitzenBereits_BenutzerIDs", resourceCulture);
            }
        }
        
        public static string RS_SieHabenDiePVModulparameterVeraendertBittePruefenSieNochmalDieBelegungDerDachflaeche {
            get {
                return ResourceManager.GetString("RS_SieHabenDiePVModulparameterVeraendertBittePruefenSieNochmalDieBelegungDerDachflaeche", resourceCulture);
            }
        }
        
        public static string RS_SieHabenMehrereModulflaEchenInPhotoPlan {
            get {
                return ResourceManager.GetString("RS_SieHabenMehrereModulflaEchenInPhotoPlan", resourceCulture);
            }
        }
        
        public static string RS_SieKoennenDieBenutzerIdsInDenProgrammoptionenVonPVSOLAufEinemAnderenComputerEingebenUndHabenSomitWiederZugriffAufIhreSelbstErstelltenDatensaetze {
            get {
                return ResourceManager.GetString("RS_SieKoennenDieBenutzerIdsInDenProgrammoptionenVonPVSOLAufEinemAnderenComputerEingebenUndHabenSomitWiederZugriffAufIhreSelbstErstelltenDatensaetze", resourceCulture);
            }
        }
        
        public static string RS_SieKoennenDieWartungFuerIhreLizenzInUnseremOnlineShopVerlaengern {
            get {
                return ResourceManager.GetString("RS_SieKoennenDieWartungFuerIhreLizenzInUnseremOnlineShopVerlaengern", resourceCulture);
            }
        }
        
        public static string RS_SieKoennenIhreBenutzerIdMitAnderenPersonenTeilenUmGemeinsamenZugriffAufIhreSelbstErstelltenDatensaetzeZuErhalten {
            get {
                return ResourceManager.GetString("RS_SieKoennenIhreBenutzerIdMitAnderenPersonenTeilenUmGemeinsamenZugriffAufIhreSelbstErstelltenDatensaetzeZuErhalten", resourceCulture);
            }
        }
        
        public static string RS_SieVerwendenEinSchaltsymbolFuerDieDynamischeEinspeiseabregelungOhneAktivierteAbregelungAmEinspeisepunkt_OptionenAcNetz {
            get {
                return ResourceManager.GetString("RS_SieVerwendenEinSchaltsymbolFuerDieDynamischeEinspeiseabregelungOhneAktivierteAbregelungAmEinspeisepunkt_OptionenAcNetz", resourceCulture);
            }
        }
        
        public static string RS_SiMonokristallin {
            get {
                return ResourceManager.GetString("RS_SiMonokristallin", resourceCulture);
            }
        }
        
        public static string RS_Simulation {
            get {
                return ResourceManager.GetString("RS_Simulation", resourceCulture);
            }
        }
        
        public static string RS_Simulation_Abgebrochen {
            get {
                return ResourceManager.GetString("RS_Simulation_Abgebrochen", resourceCulture);
            }
        }
        
        public static string RS_SimulationErzwingen {
            get {
                return ResourceManager.GetString("RS_SimulationErzwingen", resourceCulture);
            }
        }
        
        public static string RS_SimulationInMinutenVerbraucherInStunden {
            get {
                return ResourceManager.GetString("RS_SimulationInMinutenVerbraucherInStunden", resourceCulture);
            }
        }
        
        public static string RS_SimulationInStundenVerbraucherInMinuten {
            get {
                return ResourceManager.GetString("RS_SimulationInStundenVerbraucherInMinuten", resourceCulture);
            }
        }
        
        public static string RS_SimulationLaeuft {
            get {
                return ResourceManager.GetString("RS_SimulationLaeuft", resourceCulture);
            }
        }
        
        public static string RS_SimulationNichtErlaubt {
            get {
                return ResourceManager.GetString("RS_SimulationNichtErlaubt", resourceCulture);
            }
        }
        
        public static string RS_Simulationsergebnisse {
            get {
                return ResourceManager.GetString("RS_Simulationsergebnisse", resourceCulture);
            }
        }
        
        public static string RS_SimulationsFehler {
            get {
                return ResourceManager.GetString("RS_SimulationsFehler", resourceCulture);
            }
        }
        
        public static string RS_Simulationsparameter {
            get {
                return ResourceManager.GetString("RS_Simulationsparameter", resourceCulture);
            }
        }
        
        public static string RS_SimuliereMitSynthMinuten {
            get {
                return ResourceManager.GetString("RS_SimuliereMitSynthMinuten", resourceCulture);
            }
        }
        
        public static string RS_SiPolykristallin {
            get {
                return ResourceManager.GetString("RS_SiPolykristallin", resourceCulture);
            }
        }
        
        public static string RS_Skalierungsoptionen {
            get {
                return ResourceManager.GetString("RS_Skalierungsoptionen", resourceCulture);
            }
        }
        
        public static string RS_SOC {
            get {
                return ResourceManager.GetString("RS_SOC", resourceCulture);
            }
        }
        
        public static string RS_SocBoostEnd {
            get {
                return ResourceManager.GetString("RS_SocBoostEnd", resourceCulture);
            }
        }
        
        public static string RS_SocBoostStart {
            get {
                return ResourceManager.GetString("RS_SocBoostStart", resourceCulture);
            }
        }
        
        public static string RS_SocEqualEnd {
            get {
                return ResourceManager.GetString("RS_SocEqualEnd", resourceCulture);
            }
        }
        
        public static string RS_SocFloatStart {
            get {
                return ResourceManager.GetString("RS_SocFloatStart", resourceCulture);
            }
        }
        
        public static string RS_SocFullEnd {
            get {
                return ResourceManager.GetString("RS_SocFullEnd", resourceCulture);
            }
        }
        
        public static string RS_SocLadenKleinerAlsSocEntladen {
            get {
                return ResourceManager.GetString("RS_SocLadenKleinerAlsSocEntladen", resourceCulture);
            }
        }
        
        public static string RS_SocZielwert {
            get {
                return ResourceManager.GetString("RS_SocZielwert", resourceCulture);
            }
        }
        
        public static string RS_SoftwareWartungJetztOnlineVerlaengern {
            get {
                return ResourceManager.GetString("RS_SoftwareWartungJetztOnlineVerlaengern", resourceCulture);
            }
        }
        
        public static string RS_SolangeDieOnlineDatenbankenNichtErreichbarSindVerwendetPvsoldieMitgeliefertenOfflineDatenbanken {
            get {
                return ResourceManager.GetString("RS_SolangeDieOnlineDatenbankenNichtErreichbarSindVerwendetPvsoldieMitgeliefertenOfflineDatenbanken", resourceCulture);
            }
        }
        
        public static string RS_SolaranywhereTmyAlsWeitereKlimadatenQuelle {
            get {
                return ResourceManager.GetString("RS_SolaranywhereTmyAlsWeitereKlimadatenQuelle", resourceCulture);
            }
        }
        
        public static string RS_Solarbatterie {
            get {
                return ResourceManager.GetString("RS_Solarbatterie", resourceCulture);
            }
        }
        
        public static string RS_SolareDeckungsrate {
            get {
                return ResourceManager.GetString("RS_SolareDeckungsrate", resourceCulture);
            }
        }
        
        public static string RS_SolareDeckungsrateModulanzahlBegrenzung {
            get {
                return ResourceManager.GetString("RS_SolareDeckungsrateModulanzahlBegrenzung", resourceCulture);
            }
        }
        
        public static string RS_ZalbeRaIndOp {
            get {
                return ResourceManager.GetString("RS_ZalbeRaIndOp", resourceCulture);
            }
        }
        
        public static string RS_ZalbeRaVerschaltungsDisclaimer {
            get {
                return ResourceManager.GetString("RS_ZalbeRaVerschaltungsDisclaimer", resourceCulture);
            }
        }
        
        public static string RS_ZalbeRaVerschaltungVorschlagen {
            get {
                return ResourceManager.GetString("RS_ZalbeRaVerschaltungVorschlagen", resourceCulture);
            }
        }
        
        public static string RS_SolarErtrag {
            get {
                return ResourceManager.GetString("RS_SolarErtrag", resourceCulture);
            }
        }
        
        public static string RS_SollenFuerDasAusgewaehlteLandAutomatischAnpassungenImProjektVorgenommenWerden {
            get {
                return ResourceManager.GetString("RS_SollenFuerDasAusgewaehlteLandAutomatischAnpassungenImProjektVorgenommenWerden", resourceCulture);
            }
        }
        
        public static string RS_SommerSamstag {
            get {
                return ResourceManager.GetString("RS_SommerSamstag", resourceCulture);
            }
        }
        
        public static string RS_SommerSonntag {
            get {
                return ResourceManager.GetString("RS_SommerSonntag", resourceCulture);
            }
        }
        
        public static string RS_Sommertag {
            get {
                return ResourceManager.GetString("RS_Sommertag", resourceCulture);
            }
        }
        
        public static string RS_SommerWerktag {
            get {
                return ResourceManager.GetString("RS_SommerWerktag", resourceCulture);
            }
        }
        
        public static string rs_Sonnenhöhe {
            get {
                return ResourceManager.GetString("rs_Sonnenhöhe", resourceCulture);
            }
        }
        
        public static string RS_Sonntag {
            get {
                return ResourceManager.GetString("RS_Sonntag", resourceCulture);
            }
        }
        
        public static string rs_sonstige_jährliche_Kosten {
            get {
                return ResourceManager.GetString("rs_sonstige_jährliche_Kosten", resourceCulture);
            }
        }
        
        public static string RS_SonstigeErlöseEinsparungen {
            get {
                return ResourceManager.GetString("RS_SonstigeErlöseEinsparungen", resourceCulture);
            }
        }
        
        public static string RS_SonstigeKosten {
            get {
                return ResourceManager.GetString("RS_SonstigeKosten", resourceCulture);
            }
        }
        
        public static string RS_Sonstiges {
            get {
                return ResourceManager.GetString("RS_Sonstiges", resourceCulture);
            }
        }
        
        public static string RS_SoWochentag {
            get {
                return ResourceManager.GetString("RS_SoWochentag", resourceCulture);
            }
        }
        
        public static string RS_SpaltenAuswaehlen {
            get {
                return ResourceManager.GetString("RS_SpaltenAuswaehlen", resourceCulture);
            }
        }
        
        public static string rs_Spannung_in_V {
            get {
                return ResourceManager.GetString("rs_Spannung_in_V", resourceCulture);
            }
        }
        
        public static string RS_Spannung_N_L1 {
            get {
                return ResourceManager.GetString("RS_Spannung_N_L1", resourceCulture);
            }
        }
        
        public static string RS_SpannungBeiGundT {
            get {
                return ResourceManager.GetString("RS_SpannungBeiGundT", resourceCulture);
            }
        }
        
        public static string RS_SpannungImMPP {
            get {
                return ResourceManager.GetString("RS_SpannungImMPP", resourceCulture);
            }
        }
        
        public static string RS_SpannungImMPP_V {
            get {
                return ResourceManager.GetString("RS_SpannungImMPP_V", resourceCulture);
            }
        }
        
        public static string RS_SpannungImMPPBeiTeillast {
            get {
                return ResourceManager.GetString("RS_SpannungImMPPBeiTeillast", resourceCulture);
            }
        }
        
        public static string RS_SpannungMPPTracker_V {
            get {
                return ResourceManager.GetString("RS_SpannungMPPTracker_V", resourceCulture);
            }
        }
        
        public static string rs_Spannungsbereich_Batteriewechselrichter {
            get {
                return ResourceManager.GetString("rs_Spannungsbereich_Batteriewechselrichter", resourceCulture);
            }
        }
        
        public static string RS_Speicher {
            get {
                return ResourceManager.GetString("RS_Speicher", resourceCulture);
            }
        }
        
        public static string RS_Speicher_reicht_nicht_aus {
            get {
                return ResourceManager.GetString("RS_Speicher_reicht_nicht_aus", resourceCulture);
            }
        }
        
        public static string RS_Speichern {
            get {
                return ResourceManager.GetString("RS_Speichern", resourceCulture);
            }
        }
        
        public static string RS_SpeichernUndSchliesen {
            get {
                return ResourceManager.GetString("RS_SpeichernUndSchliesen", resourceCulture);
            }
        }
        
        public static string RS_SpeichernUnter {
            get {
                return ResourceManager.GetString("RS_SpeichernUnter", resourceCulture);
            }
        }
        
        public static string RS_SpeicherTemperatur {
            get {
                return ResourceManager.GetString("RS_SpeicherTemperatur", resourceCulture);
            }
        }
        
        public static string RS_Sperrbereich {
            get {
                return ResourceManager.GetString("RS_Sperrbereich", resourceCulture);
            }
        }
        
        public static string RS_SperrflaechenAnzeigen {
            get {
                return ResourceManager.GetString("RS_SperrflaechenAnzeigen", resourceCulture);
            }
        }
        
        public static string RS_Sperrzeit {
            get {
                return ResourceManager.GetString("RS_Sperrzeit", resourceCulture);
            }
        }
        
        public static string RS_SpezErtrag {
            get {
                return ResourceManager.GetString("RS_SpezErtrag", resourceCulture);
            }
        }
        
        public static string RS_Spezielle_Auslegungsregel {
            get {
                return ResourceManager.GetString("RS_Spezielle_Auslegungsregel", resourceCulture);
            }
        }
        
        public static string RS_SpezielleAuslegungsregelWarnung {
            get {
                return ResourceManager.GetString("RS_SpezielleAuslegungsregelWarnung", resourceCulture);
            }
        }
        
        public static string rs_spezifische_Investitionskosten {
            get {
                return ResourceManager.GetString("rs_spezifische_Investitionskosten", resourceCulture);
            }
        }
        
        public static string RS_SpezifischeCO2EinsparungdurchPV {
            get {
                return ResourceManager.GetString("RS_SpezifischeCO2EinsparungdurchPV", resourceCulture);
            }
        }
        
        public static string RS_SpezifischeCO2EinsparungDurchPVStrom {
            get {
                return ResourceManager.GetString("RS_SpezifischeCO2EinsparungDurchPVStrom", resourceCulture);
            }
        }
        
        public static string RS_SpezifischeEigenverbrauchsabgabe {
            get {
                return ResourceManager.GetString("RS_SpezifischeEigenverbrauchsabgabe", resourceCulture);
            }
        }
        
        public static string RS_SpezifischeEigenverbrauchsverguetung {
            get {
                return ResourceManager.GetString("RS_SpezifischeEigenverbrauchsverguetung", resourceCulture);
            }
        }
        
        public static string RS_SpezifischeEinspeiseverguetung {
            get {
                return ResourceManager.GetString("RS_SpezifischeEinspeiseverguetung", resourceCulture);
            }
        }
        
        public static string RS_SpezifischeGrundverguetung {
            get {
                return ResourceManager.GetString("RS_SpezifischeGrundverguetung", resourceCulture);
            }
        }
        
        public static string RS_SpezifischeKosten {
            get {
                return ResourceManager.GetString("RS_SpezifischeKosten", resourceCulture);
            }
        }
        
        public static string RS_SpezifischerWaermebedarf {
            get {
                return ResourceManager.GetString("RS_SpezifischerWaermebedarf", resourceCulture);
            }
        }
        
        public static string RS_SpezJahresertrag {
            get {
                return ResourceManager.GetString("RS_SpezJahresertrag", resourceCulture);
            }
        }
        
        public static string RS_SpezWaermekapazitaet {
            get {
                return ResourceManager.GetString("RS_SpezWaermekapazitaet", resourceCulture);
            }
        }
        
        public static string RS_spezWaermekapazitaet_J_kg_K {
            get {
                return ResourceManager.GetString("RS_spezWaermekapazitaet_J_kg_K", resourceCulture);
            }
        }
        
        public static string RS_Spitzenlast {
            get {
                return ResourceManager.GetString("RS_Spitzenlast", resourceCulture);
            }
        }
        
        public static string RS_Spitzenverbrauch {
            get {
                return ResourceManager.GetString("RS_Spitzenverbrauch", resourceCulture);
            }
        }
        
        public static string RS_SpitzenverbrauchBerechnen {
            get {
                return ResourceManager.GetString("RS_SpitzenverbrauchBerechnen", resourceCulture);
            }
        }
        
        public static string RS_SpitzenverbrauchEingeben {
            get {
                return ResourceManager.GetString("RS_SpitzenverbrauchEingeben", resourceCulture);
            }
        }
        
        public static string RS_SplashBenutzeroberflächeLaden {
            get {
                return ResourceManager.GetString("RS_SplashBenutzeroberflächeLaden", resourceCulture);
            }
        }
        
        public static string RS_SplashDatenbankAktualisieren {
            get {
                return ResourceManager.GetString("RS_SplashDatenbankAktualisieren", resourceCulture);
            }
        }
        
        public static string RS_SplashProjektInitialisieren {
            get {
                return ResourceManager.GetString("RS_SplashProjektInitialisieren", resourceCulture);
            }
        }
        
        public static string RS_SplashProjektLaden {
            get {
                return ResourceManager.GetString("RS_SplashProjektLaden", resourceCulture);
            }
        }
        
        public static string RS_SplashStarte {
            get {
                return ResourceManager.GetString("RS_SplashStarte", resourceCulture);
            }
        }
        
        public static string RS_SplitPhase {
            get {
                return ResourceManager.GetString("RS_SplitPhase", resourceCulture);
            }
        }
        
        public static string RS_Sprache {
            get {
                return ResourceManager.GetString("RS_Sprache", resourceCulture);
            }
        }
        
        public static string RS_SpracheAuswaehlen {
            get {
                return ResourceManager.GetString("RS_SpracheAuswaehlen", resourceCulture);
            }
        }
        
        public static string RS_SpracheImDokument {
            get {
                return ResourceManager.GetString("RS_SpracheImDokument", resourceCulture);
            }
        }
        
        public static string RS_Sromgestehungskosten {
            get {
                return ResourceManager.GetString("RS_Sromgestehungskosten", resourceCulture);
            }
        }
        
        public static string RS_Staffeltarif {
            get {
                return ResourceManager.GetString("RS_Staffeltarif", resourceCulture);
            }
        }
        
        public static string RS_Standard {
            get {
                return ResourceManager.GetString("RS_Standard", resourceCulture);
            }
        }
        
        public static string RS_StandardSchwachlichtVerhalten {
            get {
                return ResourceManager.GetString("RS_StandardSchwachlichtVerhalten", resourceCulture);
            }
        }
        
        public static string RS_StandardTeillastverhalten {
            get {
                return ResourceManager.GetString("RS_StandardTeillastverhalten", resourceCulture);
            }
        }
        
        public static string RS_StandbyLeistungInW {
            get {
                return ResourceManager.GetString("RS_StandbyLeistungInW", resourceCulture);
            }
        }
        
        public static string RS_StandbyLeistungKleinerLeistung {
            get {
                return ResourceManager.GetString("RS_StandbyLeistungKleinerLeistung", resourceCulture);
            }
        }
        
        public static string RS_StandbyVerbrauch {
            get {
                return ResourceManager.GetString("RS_StandbyVerbrauch", resourceCulture);
            }
        }
        
        public static string RS_StandbyVerbrauchInW {
            get {
                return ResourceManager.GetString("RS_StandbyVerbrauchInW", resourceCulture);
            }
        }
        
        public static string RS_Standort {
            get {
                return ResourceManager.GetString("RS_Standort", resourceCulture);
            }
        }
        
        public static string RS_StartdatumDesProfils {
            get {
                return ResourceManager.GetString("RS_StartdatumDesProfils", resourceCulture);
            }
        }
        
        public static string RS_Starten {
            get {
                return ResourceManager.GetString("RS_Starten", resourceCulture);
            }
        }
        
        public static string RS_StartMussVorEndeLiegen {
            get {
                return ResourceManager.GetString("RS_StartMussVorEndeLiegen", resourceCulture);
            }
        }
        
        public static string RS_Startschwelle {
            get {
                return ResourceManager.GetString("RS_Startschwelle", resourceCulture);
            }
        }
        
        public static string RS_Startzeit {
            get {
                return ResourceManager.GetString("RS_Startzeit", resourceCulture);
            }
        }
        
        public static string RS_StartzeitSperrzeitMussMindestensEineStundeVorEndzeitLiegen {
            get {
                return ResourceManager.GetString("RS_StartzeitSperrzeitMussMindestensEineStundeVorEndzeitLiegen", resourceCulture);
            }
        }
        
        public static string RS_StartzeitSperrzeitXMussMindestensZweiStundenNachEndzeitSperrzeitYLiegen {
            get {
                return ResourceManager.GetString("RS_StartzeitSperrzeitXMussMindestensZweiStundenNachEndzeitSperrzeitYLiegen", resourceCulture);
            }
        }
        
        public static string RS_Stationaer {
            get {
                return ResourceManager.GetString("RS_Stationaer", resourceCulture);
            }
        }
        
        public static string RS_Status {
            get {
                return ResourceManager.GetString("RS_Status", resourceCulture);
            }
        }
        
        public static string RS_Staubsauger {
            get {
                return ResourceManager.GetString("RS_Staubsauger", resourceCulture);
            }
        }
        
        public static string RS_Steuererstattung {
            get {
                return ResourceManager.GetString("RS_Steuererstattung", resourceCulture);
            }
        }
    }
}
