namespace QuareTix.GeoTSol.Deklarationen.Properties {
    public partial class Resources {
        
        public static string RS_DatabaseKesselAuswaehlen {
            get {
                return ResourceManager.GetString("RS_DatabaseKesselAuswaehlen", resourceCulture);
            }
        }
        
        public static string RS_DatabaseKollektorAuswaehlen {
            get {
                return ResourceManager.GetString("RS_DatabaseKollektorAuswaehlen", resourceCulture);
            }
        }
        
        public static string RS_DatabaseProduktKannNichtGeloeschtWerden {
            get {
                return ResourceManager.GetString("RS_DatabaseProduktKannNichtGeloeschtWerden", resourceCulture);
            }
        }
        
        public static string RS_DatabaseProdukttypLuftWasser {
            get {
                return ResourceManager.GetString("RS_DatabaseProdukttypLuftWasser", resourceCulture);
            }
        }
        
        public static string RS_DatabaseProdukttypSoleWasser {
            get {
                return ResourceManager.GetString("RS_DatabaseProdukttypSoleWasser", resourceCulture);
            }
        }
        
        public static string RS_DatabaseProdukttypWasserWasser {
            get {
                return ResourceManager.GetString("RS_DatabaseProdukttypWasserWasser", resourceCulture);
            }
        }
        
        public static string RS_DatabaseProduktUnwiderruflichLoeschen {
            get {
                return ResourceManager.GetString("RS_DatabaseProduktUnwiderruflichLoeschen", resourceCulture);
            }
        }
        
        public static string RS_DatabaseWaermepumpeAuswaehlen {
            get {
                return ResourceManager.GetString("RS_DatabaseWaermepumpeAuswaehlen", resourceCulture);
            }
        }
        
        public static string RS_DatabaseWPColumnHeizstab {
            get {
                return ResourceManager.GetString("RS_DatabaseWPColumnHeizstab", resourceCulture);
            }
        }
        
        public static string RS_Datei_keine_gueltige_Bilddatei {
            get {
                return ResourceManager.GetString("RS_Datei_keine_gueltige_Bilddatei", resourceCulture);
            }
        }
        
        public static string RS_DateiIstKeinGueltigesProjekt {
            get {
                return ResourceManager.GetString("RS_DateiIstKeinGueltigesProjekt", resourceCulture);
            }
        }
        
        public static string RS_DateiKonnteNichtHeruntergeladenWerden {
            get {
                return ResourceManager.GetString("RS_DateiKonnteNichtHeruntergeladenWerden", resourceCulture);
            }
        }
        
        public static string RS_DatenAuswaehlen {
            get {
                return ResourceManager.GetString("RS_DatenAuswaehlen", resourceCulture);
            }
        }
        
        public static string RS_DatenbankInitFehlgeschlagen {
            get {
                return ResourceManager.GetString("RS_DatenbankInitFehlgeschlagen", resourceCulture);
            }
        }
        
        public static string RS_DatenbankNichtGefunden {
            get {
                return ResourceManager.GetString("RS_DatenbankNichtGefunden", resourceCulture);
            }
        }
        
        public static string RS_DatenbankUpdate {
            get {
                return ResourceManager.GetString("RS_DatenbankUpdate", resourceCulture);
            }
        }
        
        public static string RS_DatenbankWirdGeladen {
            get {
                return ResourceManager.GetString("RS_DatenbankWirdGeladen", resourceCulture);
            }
        }
        
        public static string RS_DatenbankWirdGeladenBitteWarten {
            get {
                return ResourceManager.GetString("RS_DatenbankWirdGeladenBitteWarten", resourceCulture);
            }
        }
        
        public static string RS_Datenblatt {
            get {
                return ResourceManager.GetString("RS_Datenblatt", resourceCulture);
            }
        }
        
        public static string RS_DatenformatZuNeu {
            get {
                return ResourceManager.GetString("RS_DatenformatZuNeu", resourceCulture);
            }
        }
        
        public static string RS_Datenquelle {
            get {
                return ResourceManager.GetString("RS_Datenquelle", resourceCulture);
            }
        }
        
        public static string RS_DatenreihenVonTemperaturbezogeneProfileNichtEditierbar {
            get {
                return ResourceManager.GetString("RS_DatenreihenVonTemperaturbezogeneProfileNichtEditierbar", resourceCulture);
            }
        }
        
        public static string RS_DatumAm {
            get {
                return ResourceManager.GetString("RS_DatumAm", resourceCulture);
            }
        }
        
        public static string RS_DauerDp {
            get {
                return ResourceManager.GetString("RS_DauerDp", resourceCulture);
            }
        }
        
        public static string RS_DavonRegenerativ {
            get {
                return ResourceManager.GetString("RS_DavonRegenerativ", resourceCulture);
            }
        }
        
        public static string RS_Deckungsanteil {
            get {
                return ResourceManager.GetString("RS_Deckungsanteil", resourceCulture);
            }
        }
        
        public static string RS_Details {
            get {
                return ResourceManager.GetString("RS_Details", resourceCulture);
            }
        }
        
        public static string RS_DiagramEnergienUndArbeitszahlKollektorkreis {
            get {
                return ResourceManager.GetString("RS_DiagramEnergienUndArbeitszahlKollektorkreis", resourceCulture);
            }
        }
        
        public static string RS_DiagramErdreichUmSonde {
            get {
                return ResourceManager.GetString("RS_DiagramErdreichUmSonde", resourceCulture);
            }
        }
        
        public static string RS_Diagramm {
            get {
                return ResourceManager.GetString("RS_Diagramm", resourceCulture);
            }
        }
        
        public static string RS_Diagramme {
            get {
                return ResourceManager.GetString("RS_Diagramme", resourceCulture);
            }
        }
        
        public static string RS_DiagrammeEintrittsUndAustrittstemperaturenDerWaermepumpe {
            get {
                return ResourceManager.GetString("RS_DiagrammeEintrittsUndAustrittstemperaturenDerWaermepumpe", resourceCulture);
            }
        }
        
        public static string RS_DiagrammeErzeugerenergienUndArbeitszahl {
            get {
                return ResourceManager.GetString("RS_DiagrammeErzeugerenergienUndArbeitszahl", resourceCulture);
            }
        }
        
        public static string RS_DiagrammeLufttemperaturen {
            get {
                return ResourceManager.GetString("RS_DiagrammeLufttemperaturen", resourceCulture);
            }
        }
        
        public static string RS_DiagrammeSondenUndErdreichtemperaturen {
            get {
                return ResourceManager.GetString("RS_DiagrammeSondenUndErdreichtemperaturen", resourceCulture);
            }
        }
        
        public static string RS_DiagramSondeAustrittZurWP {
            get {
                return ResourceManager.GetString("RS_DiagramSondeAustrittZurWP", resourceCulture);
            }
        }
        
        public static string RS_DiagramSondeEintrittVonWP {
            get {
                return ResourceManager.GetString("RS_DiagramSondeEintrittVonWP", resourceCulture);
            }
        }
        
        public static string RS_DiagramVentilatorAustritt {
            get {
                return ResourceManager.GetString("RS_DiagramVentilatorAustritt", resourceCulture);
            }
        }
        
        public static string RS_DiagramVentilatorEintritt {
            get {
                return ResourceManager.GetString("RS_DiagramVentilatorEintritt", resourceCulture);
            }
        }
        
        public static string RS_DieDatenbankWirdAktualisiert {
            get {
                return ResourceManager.GetString("RS_DieDatenbankWirdAktualisiert", resourceCulture);
            }
        }
        
        public static string RS_DiesesProfilEnthaeltUngueltigeDatenreihen {
            get {
                return ResourceManager.GetString("RS_DiesesProfilEnthaeltUngueltigeDatenreihen", resourceCulture);
            }
        }
        
        public static string RS_DieSperrzeitenUeberschreitenDieGesetzlicheHoechstdauer {
            get {
                return ResourceManager.GetString("RS_DieSperrzeitenUeberschreitenDieGesetzlicheHoechstdauer", resourceCulture);
            }
        }
        
        public static string RS_DLLNichtGefunden {
            get {
                return ResourceManager.GetString("RS_DLLNichtGefunden", resourceCulture);
            }
        }
        
        public static string RS_DomesticHotWater {
            get {
                return ResourceManager.GetString("RS_DomesticHotWater", resourceCulture);
            }
        }
        
        public static string RS_DomesticWaterMaxWarning {
            get {
                return ResourceManager.GetString("RS_DomesticWaterMaxWarning", resourceCulture);
            }
        }
        
        public static string RS_Doppelpunkt {
            get {
                return ResourceManager.GetString("RS_Doppelpunkt", resourceCulture);
            }
        }
        
        public static string RS_DritteSperrzeitVon {
            get {
                return ResourceManager.GetString("RS_DritteSperrzeitVon", resourceCulture);
            }
        }
        
        public static string RS_DrueckeLinkeMaustasteUmInZwischenablageKopieren {
            get {
                return ResourceManager.GetString("RS_DrueckeLinkeMaustasteUmInZwischenablageKopieren", resourceCulture);
            }
        }
        
        public static string RS_EinfacheLaengeDesRohrnetzes {
            get {
                return ResourceManager.GetString("RS_EinfacheLaengeDesRohrnetzes", resourceCulture);
            }
        }
        
        public static string RS_EingeschraenkterModus {
            get {
                return ResourceManager.GetString("RS_EingeschraenkterModus", resourceCulture);
            }
        }
        
        public static string RS_Einheit {
            get {
                return ResourceManager.GetString("RS_Einheit", resourceCulture);
            }
        }
        
        public static string RS_EinsatzgrenzeDerWaermepumpe {
            get {
                return ResourceManager.GetString("RS_EinsatzgrenzeDerWaermepumpe", resourceCulture);
            }
        }
        
        public static string RS_Einsatzgrenzen {
            get {
                return ResourceManager.GetString("RS_Einsatzgrenzen", resourceCulture);
            }
        }
        
        public static string RS_EinsatzgrenzenDuerfenNichtKleinerAlsUndNichtGroesserAlsSein {
            get {
                return ResourceManager.GetString("RS_EinsatzgrenzenDuerfenNichtKleinerAlsUndNichtGroesserAlsSein", resourceCulture);
            }
        }
        
        public static string RS_EintrittSoleInWP {
            get {
                return ResourceManager.GetString("RS_EintrittSoleInWP", resourceCulture);
            }
        }
        
        public static string RS_EintrittWasserInWP {
            get {
                return ResourceManager.GetString("RS_EintrittWasserInWP", resourceCulture);
            }
        }
        
        public static string RS_Einzelplatzlizenz {
            get {
                return ResourceManager.GetString("RS_Einzelplatzlizenz", resourceCulture);
            }
        }
        
        public static string RS_ElekAngetriebeneWPmitJAZmin3k5 {
            get {
                return ResourceManager.GetString("RS_ElekAngetriebeneWPmitJAZmin3k5", resourceCulture);
            }
        }
        
        public static string RS_EmailDp {
            get {
                return ResourceManager.GetString("RS_EmailDp", resourceCulture);
            }
        }
        
        public static string RS_EndenergienProJahr {
            get {
                return ResourceManager.GetString("RS_EndenergienProJahr", resourceCulture);
            }
        }
        
        public static string RS_EndetAm {
            get {
                return ResourceManager.GetString("RS_EndetAm", resourceCulture);
            }
        }
        
        public static string RS_Energie {
            get {
                return ResourceManager.GetString("RS_Energie", resourceCulture);
            }
        }
        
        public static string RS_EnergieBilanzfehler {
            get {
                return ResourceManager.GetString("RS_EnergieBilanzfehler", resourceCulture);
            }
        }
        
        public static string RS_EnergieEnergiebilanz {
            get {
                return ResourceManager.GetString("RS_EnergieEnergiebilanz", resourceCulture);
            }
        }
        
        public static string RS_EnergieGeliefert {
            get {
                return ResourceManager.GetString("RS_EnergieGeliefert", resourceCulture);
            }
        }
        
        public static string RS_Energien {
            get {
                return ResourceManager.GetString("RS_Energien", resourceCulture);
            }
        }
        
        public static string RS_Energiepreis {
            get {
                return ResourceManager.GetString("RS_Energiepreis", resourceCulture);
            }
        }
        
        public static string RS_EnergieUndCO2Einsparung {
            get {
                return ResourceManager.GetString("RS_EnergieUndCO2Einsparung", resourceCulture);
            }
        }
        
        public static string RS_EnergieVerbraucht {
            get {
                return ResourceManager.GetString("RS_EnergieVerbraucht", resourceCulture);
            }
        }
        
        public static string RS_Entsprechen {
            get {
                return ResourceManager.GetString("RS_Entsprechen", resourceCulture);
            }
        }
        
        public static string RS_Equipment {
            get {
                return ResourceManager.GetString("RS_Equipment", resourceCulture);
            }
        }
        
        public static string RS_Erdgas {
            get {
                return ResourceManager.GetString("RS_Erdgas", resourceCulture);
            }
        }
        
        public static string RS_Erdkollektor_GrundwassertemperaturGroesserGleich {
            get {
                return ResourceManager.GetString("RS_Erdkollektor_GrundwassertemperaturGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_Erdkollektor_GrundwassertemperaturKleinerGleich {
            get {
                return ResourceManager.GetString("RS_Erdkollektor_GrundwassertemperaturKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_Erdkollektoren {
            get {
                return ResourceManager.GetString("RS_Erdkollektoren", resourceCulture);
            }
        }
        
        public static string RS_Erdreich {
            get {
                return ResourceManager.GetString("RS_Erdreich", resourceCulture);
            }
        }
        
        public static string RS_ErdreichAmErdwaermekollektor {
            get {
                return ResourceManager.GetString("RS_ErdreichAmErdwaermekollektor", resourceCulture);
            }
        }
        
        public static string RS_ErdsondeAnzahlBohrungen {
            get {
                return ResourceManager.GetString("RS_ErdsondeAnzahlBohrungen", resourceCulture);
            }
        }
        
        public static string RS_ErdsondeBauart {
            get {
                return ResourceManager.GetString("RS_ErdsondeBauart", resourceCulture);
            }
        }
        
        public static string RS_ErdsondeBohrlochdurchmesser {
            get {
                return ResourceManager.GetString("RS_ErdsondeBohrlochdurchmesser", resourceCulture);
            }
        }
        
        public static string RS_ErdsondeBohrtiefe {
            get {
                return ResourceManager.GetString("RS_ErdsondeBohrtiefe", resourceCulture);
            }
        }
        
        public static string RS_ErdsondeDoppel_U_Sonde {
            get {
                return ResourceManager.GetString("RS_ErdsondeDoppel_U_Sonde", resourceCulture);
            }
        }
        
        public static string RS_ErdsondeEinfache_U_Sonde {
            get {
                return ResourceManager.GetString("RS_ErdsondeEinfache_U_Sonde", resourceCulture);
            }
        }
        
        public static string RS_ErdsondeEinfacheVerpressung {
            get {
                return ResourceManager.GetString("RS_ErdsondeEinfacheVerpressung", resourceCulture);
            }
        }
        
        public static string RS_ErdsondeErdwaermesonde {
            get {
                return ResourceManager.GetString("RS_ErdsondeErdwaermesonde", resourceCulture);
            }
        }
        
        public static string RS_ErdsondeFuellmaterial {
            get {
                return ResourceManager.GetString("RS_ErdsondeFuellmaterial", resourceCulture);
            }
        }
        
        public static string RS_ErdsondeSpezifischeEntzugsleistung {
            get {
                return ResourceManager.GetString("RS_ErdsondeSpezifischeEntzugsleistung", resourceCulture);
            }
        }
        
        public static string RS_ErdsondeThermischVerbessert {
            get {
                return ResourceManager.GetString("RS_ErdsondeThermischVerbessert", resourceCulture);
            }
        }
        
        public static string RS_ErdsondeUngestoerteErdreichtemperatur {
            get {
                return ResourceManager.GetString("RS_ErdsondeUngestoerteErdreichtemperatur", resourceCulture);
            }
        }
        
        public static string RS_Erdwaermekollektor {
            get {
                return ResourceManager.GetString("RS_Erdwaermekollektor", resourceCulture);
            }
        }
        
        public static string RS_ErdwaermesondeBohrlochdurchmesserGroesserGleich {
            get {
                return ResourceManager.GetString("RS_ErdwaermesondeBohrlochdurchmesserGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_ErdwaermesondeBohrlochdurchmesserKleinerGleich {
            get {
                return ResourceManager.GetString("RS_ErdwaermesondeBohrlochdurchmesserKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_ErdwaermesondeBohrtiefeGroesserGleich {
            get {
                return ResourceManager.GetString("RS_ErdwaermesondeBohrtiefeGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_ErdwaermesondeBohrtiefeKleinerGleich {
            get {
                return ResourceManager.GetString("RS_ErdwaermesondeBohrtiefeKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_ErdwaermesondeBohrtiefeKleinerGleichMaxBohrtiefe {
            get {
                return ResourceManager.GetString("RS_ErdwaermesondeBohrtiefeKleinerGleichMaxBohrtiefe", resourceCulture);
            }
        }
        
        public static string RS_ErdwaermesondeErdreichtemperaturGroesserGleich {
            get {
                return ResourceManager.GetString("RS_ErdwaermesondeErdreichtemperaturGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_ErdwaermesondeErdreichtemperaturKleinerGleich {
            get {
                return ResourceManager.GetString("RS_ErdwaermesondeErdreichtemperaturKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_ErdwaermesondeMaxBohrtiefeGroesserAls {
            get {
                return ResourceManager.GetString("RS_ErdwaermesondeMaxBohrtiefeGroesserAls", resourceCulture);
            }
        }
        
        public static string RS_ErdwaermesondeMaxBohrtiefeKleinerAls {
            get {
                return ResourceManager.GetString("RS_ErdwaermesondeMaxBohrtiefeKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_Erdwaermesonden {
            get {
                return ResourceManager.GetString("RS_Erdwaermesonden", resourceCulture);
            }
        }
        
        public static string RS_ErdwaermesondeSpezEntzugsleistungGroesserGleich {
            get {
                return ResourceManager.GetString("RS_ErdwaermesondeSpezEntzugsleistungGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_ErdwaermesondeSpezEntzugsleistungKleinerGleich {
            get {
                return ResourceManager.GetString("RS_ErdwaermesondeSpezEntzugsleistungKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_ErfuellungsgradGesamt {
            get {
                return ResourceManager.GetString("RS_ErfuellungsgradGesamt", resourceCulture);
            }
        }
        
        public static string RS_ErfuellungsgradKessel {
            get {
                return ResourceManager.GetString("RS_ErfuellungsgradKessel", resourceCulture);
            }
        }
        
        public static string RS_ErfuellungsgradSolaranlage {
            get {
                return ResourceManager.GetString("RS_ErfuellungsgradSolaranlage", resourceCulture);
            }
        }
        
        public static string RS_ErfuellungsgradWaermepumpe {
            get {
                return ResourceManager.GetString("RS_ErfuellungsgradWaermepumpe", resourceCulture);
            }
        }
        
        public static string RS_Ergebnisgrafiken {
            get {
                return ResourceManager.GetString("RS_Ergebnisgrafiken", resourceCulture);
            }
        }
        
        public static string RS_Ergebnisse {
            get {
                return ResourceManager.GetString("RS_Ergebnisse", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulation {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulation", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationAbgegebeneEnergieHeizstab {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationAbgegebeneEnergieHeizstab", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationAbgegebeneEnergieKesselDp {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationAbgegebeneEnergieKesselDp", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationAbgegebeneEnergieKollektoren {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationAbgegebeneEnergieKollektoren", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationAbgegebeneEnergieSolarkreis {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationAbgegebeneEnergieSolarkreis", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationAbgegebeneEnergieWaermepumpe {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationAbgegebeneEnergieWaermepumpe", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationDavonSolareSpeicherverluste {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationDavonSolareSpeicherverluste", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationEinstrahlungKollektorbezugsfläche {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationEinstrahlungKollektorbezugsfläche", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationEnergiebedarfHeizung {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationEnergiebedarfHeizung", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationEnergiebedarfTrinkwarmwasser {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationEnergiebedarfTrinkwarmwasser", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationJAZErzeugersystem {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationJAZErzeugersystem", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationJAZWaermepumpe {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationJAZWaermepumpe", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationJAZWaermepumpenanlage {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationJAZWaermepumpenanlage", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationKollektorkreisnutzungsgrad {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationKollektorkreisnutzungsgrad", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationPrimaerenergieeinsparung {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationPrimaerenergieeinsparung", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationPvAutarkiegrad {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationPvAutarkiegrad", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationPvDavonEigenverbrauch {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationPvDavonEigenverbrauch", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationPvDavonFremdbezug {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationPvDavonFremdbezug", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationPvDavonGedecktDurchPV {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationPvDavonGedecktDurchPV", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationPvDavonUeberschuss {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationPvDavonUeberschuss", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationPvEigenverbrauchsanteil {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationPvEigenverbrauchsanteil", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationPvErzeugteEnergie {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationPvErzeugteEnergie", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationPvGesamtVerbrauchteEnergie {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationPvGesamtVerbrauchteEnergie", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationRohrleitungsverlusteKollektorkreisImFreien {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationRohrleitungsverlusteKollektorkreisImFreien", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationRohrleitungsverlusteKollektorkreisImHaus {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationRohrleitungsverlusteKollektorkreisImHaus", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationSolarerDeckungsanteil {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationSolarerDeckungsanteil", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationSolarerDeckungsanteilTrinkwasser {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationSolarerDeckungsanteilTrinkwasser", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationSpeicherverluste {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationSpeicherverluste", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationStromverbrauchHeizstabDp {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationStromverbrauchHeizstabDp", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationStromverbrauchQuellenseitigePumpenDp {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationStromverbrauchQuellenseitigePumpenDp", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationStromverbrauchWaermepumpe {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationStromverbrauchWaermepumpe", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationVermiedene_CO2_Emissionen {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationVermiedene_CO2_Emissionen", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahressimulationZirkulationsverluste {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahressimulationZirkulationsverluste", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahrssimulationAbgegebeneEnergieSolarsystemDp {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahrssimulationAbgegebeneEnergieSolarsystemDp", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahrssimulationKesselBrennstroff {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahrssimulationKesselBrennstroff", resourceCulture);
            }
        }
        
        public static string RS_ErgebnisseJahrssimulationSolarkreispumpeDp {
            get {
                return ResourceManager.GetString("RS_ErgebnisseJahrssimulationSolarkreispumpeDp", resourceCulture);
            }
        }
        
        public static string RS_ErgenisseJahressimulationAbgegebeneEnergieKollektoren {
            get {
                return ResourceManager.GetString("RS_ErgenisseJahressimulationAbgegebeneEnergieKollektoren", resourceCulture);
            }
        }
        
        public static string RS_ErsteSperrzeitVon {
            get {
                return ResourceManager.GetString("RS_ErsteSperrzeitVon", resourceCulture);
            }
        }
        
        public static string RS_ErzeugerenergienProJahr {
            get {
                return ResourceManager.GetString("RS_ErzeugerenergienProJahr", resourceCulture);
            }
        }
        
        public static string RS_EsExistiertSchonEinPruefpunktMitDiesenTemperaturen {
            get {
                return ResourceManager.GetString("RS_EsExistiertSchonEinPruefpunktMitDiesenTemperaturen", resourceCulture);
            }
        }
        
        public static string RS_EsWurdeEineWaermepumpeMitMinXInstalliert {
            get {
                return ResourceManager.GetString("RS_EsWurdeEineWaermepumpeMitMinXInstalliert", resourceCulture);
            }
        }
        
        public static string RS_EWaermeG_GiltNichtFuerGebaeudeMitEinerFlaecheVonWenigerAls {
            get {
                return ResourceManager.GetString("RS_EWaermeG_GiltNichtFuerGebaeudeMitEinerFlaecheVonWenigerAls", resourceCulture);
            }
        }
        
        public static string RS_EWaermeG_NachFlaecheNachErtrag {
            get {
                return ResourceManager.GetString("RS_EWaermeG_NachFlaecheNachErtrag", resourceCulture);
            }
        }
        
        public static string RS_EWaermeGBestandsbauten {
            get {
                return ResourceManager.GetString("RS_EWaermeGBestandsbauten", resourceCulture);
            }
        }
        
        public static string RS_ExceptionAnzahlElementeEinerTabellenzeileMussGerade {
            get {
                return ResourceManager.GetString("RS_ExceptionAnzahlElementeEinerTabellenzeileMussGerade", resourceCulture);
            }
        }
        
        public static string RS_ExceptionDatabaseStandardBodenartNichtGefunden {
            get {
                return ResourceManager.GetString("RS_ExceptionDatabaseStandardBodenartNichtGefunden", resourceCulture);
            }
        }
        
        public static string RS_ExceptionDatabaseStandardKollektorNichtGefunden {
            get {
                return ResourceManager.GetString("RS_ExceptionDatabaseStandardKollektorNichtGefunden", resourceCulture);
            }
        }
        
        public static string RS_ExceptionDatabaseStandardLuftWasserWPNichtGefunden {
            get {
                return ResourceManager.GetString("RS_ExceptionDatabaseStandardLuftWasserWPNichtGefunden", resourceCulture);
            }
        }
        
        public static string RS_ExceptionDatabaseStandardSoleWasserWPNichtGefunden {
            get {
                return ResourceManager.GetString("RS_ExceptionDatabaseStandardSoleWasserWPNichtGefunden", resourceCulture);
            }
        }
        
        public static string RS_ExceptionDatabaseStandardWasserWasserWPNichtGefunden {
            get {
                return ResourceManager.GetString("RS_ExceptionDatabaseStandardWasserWasserWPNichtGefunden", resourceCulture);
            }
        }
        
        public static string RS_ExceptionDatenbankzugriffInitGescheitert {
            get {
                return ResourceManager.GetString("RS_ExceptionDatenbankzugriffInitGescheitert", resourceCulture);
            }
        }
        
        public static string RS_ExceptionFavoritenDateiHatKeinGueltigesFormat {
            get {
                return ResourceManager.GetString("RS_ExceptionFavoritenDateiHatKeinGueltigesFormat", resourceCulture);
            }
        }
        
        public static string RS_ExceptionFeldnamenMuessenTypStringSein {
            get {
                return ResourceManager.GetString("RS_ExceptionFeldnamenMuessenTypStringSein", resourceCulture);
            }
        }
    }
}
