namespace QuareTix.GeoTSol.Deklarationen.Properties {
    public partial class Resources {
        
        public static string RS_WarmwasserbereitungMitWPoderSolar {
            get {
                return ResourceManager.GetString("RS_WarmwasserbereitungMitWPoderSolar", resourceCulture);
            }
        }
        
        public static string RS_WarnMeldungWochenUnterdeckungHeizwaerme {
            get {
                return ResourceManager.GetString("RS_WarnMeldungWochenUnterdeckungHeizwaerme", resourceCulture);
            }
        }
        
        public static string RS_WarnMeldungWochenUnterdeckungTWW {
            get {
                return ResourceManager.GetString("RS_WarnMeldungWochenUnterdeckungTWW", resourceCulture);
            }
        }
        
        public static string RS_Warnung {
            get {
                return ResourceManager.GetString("RS_Warnung", resourceCulture);
            }
        }
        
        public static string RS_WarnungNennvolumenstromQuellenseiteGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WarnungNennvolumenstromQuellenseiteGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WarnungNennvolumenstromQuellenseiteKleinerGleich {
            get {
                return ResourceManager.GetString("RS_WarnungNennvolumenstromQuellenseiteKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_WartungAbgelaufen {
            get {
                return ResourceManager.GetString("RS_WartungAbgelaufen", resourceCulture);
            }
        }
        
        public static string RS_WartungBis {
            get {
                return ResourceManager.GetString("RS_WartungBis", resourceCulture);
            }
        }
        
        public static string RS_Wasseranteil {
            get {
                return ResourceManager.GetString("RS_Wasseranteil", resourceCulture);
            }
        }
        
        public static string RS_WasseranteilErdreichGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WasseranteilErdreichGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WasseranteilErdreichKleinerGleich {
            get {
                return ResourceManager.GetString("RS_WasseranteilErdreichKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_WasserSoleZwischenkreis {
            get {
                return ResourceManager.GetString("RS_WasserSoleZwischenkreis", resourceCulture);
            }
        }
        
        public static string RS_WasserSoleZwischenkreisNurBei {
            get {
                return ResourceManager.GetString("RS_WasserSoleZwischenkreisNurBei", resourceCulture);
            }
        }
        
        public static string RS_Weiter {
            get {
                return ResourceManager.GetString("RS_Weiter", resourceCulture);
            }
        }
        
        public static string RS_WeitereInformationenFindenSieUnter {
            get {
                return ResourceManager.GetString("RS_WeitereInformationenFindenSieUnter", resourceCulture);
            }
        }
        
        public static string RS_WertelistenNichtGleichLang {
            get {
                return ResourceManager.GetString("RS_WertelistenNichtGleichLang", resourceCulture);
            }
        }
        
        public static string RS_WertUebernehmen {
            get {
                return ResourceManager.GetString("RS_WertUebernehmen", resourceCulture);
            }
        }
        
        public static string RS_Westen {
            get {
                return ResourceManager.GetString("RS_Westen", resourceCulture);
            }
        }
        
        public static string RS_Westen_W {
            get {
                return ResourceManager.GetString("RS_Westen_W", resourceCulture);
            }
        }
        
        public static string RS_WiederanlagezinsGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WiederanlagezinsGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WiederanlagezinsKleinerAls {
            get {
                return ResourceManager.GetString("RS_WiederanlagezinsKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_Willkommen {
            get {
                return ResourceManager.GetString("RS_Willkommen", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlcihkeitGrundpreisKleinerAls {
            get {
                return ResourceManager.GetString("RS_WirtschaftlcihkeitGrundpreisKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_Wirtschaftlichkeit {
            get {
                return ResourceManager.GetString("RS_Wirtschaftlichkeit", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitAllgemeineParameter {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitAllgemeineParameter", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitAnlagenaufwandszahlVergleichssystemsGroesserAls {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitAnlagenaufwandszahlVergleichssystemsGroesserAls", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitAnlagenaufwandszahlVergleichssystemsKleinerAls {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitAnlagenaufwandszahlVergleichssystemsKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitBetriebskosten {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitBetriebskosten", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitBetriebskostenGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitBetriebskostenGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitBetriebskostenKleinerAls {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitBetriebskostenKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitErgebnisse {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitErgebnisse", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitFinanzierung {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitFinanzierung", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitFoerderungGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitFoerderungGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitFoerderungKleinerAls {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitFoerderungKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitFoerderungKleinerGleichInvestitionen {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitFoerderungKleinerGleichInvestitionen", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitFörderung {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitFörderung", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitGrundpreisGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitGrundpreisGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitInvestitionenGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitInvestitionenGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitInvestitionenKleinerAls {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitInvestitionenKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitInvestitionGesamt {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitInvestitionGesamt", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitJaehrlicheKreditrate {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitJaehrlicheKreditrate", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitJahre {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitJahre", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitKalkulatorischerZinssatGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitKalkulatorischerZinssatGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitKalkulatorischerZinssatz {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitKalkulatorischerZinssatz", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitKalkulatorischerZinssatzKleinerAls {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitKalkulatorischerZinssatzKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitKapitalzins {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitKapitalzins", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitKredit {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitKredit", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitKreditGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitKreditGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitKreditKleinerAls {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitKreditKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitKreditKleinerGleichInvestitionen {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitKreditKleinerGleichInvestitionen", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitKreditRateProJahrKleinerAlsKredit {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitKreditRateProJahrKleinerAlsKredit", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitLaufzeitKredit {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitLaufzeitKredit", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitLebensdauer {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitLebensdauer", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitPreissteigerungBrennstoffGroesserGleichNull {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitPreissteigerungBrennstoffGroesserGleichNull", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitPreissteigerungBrennstoffKleinerAls {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitPreissteigerungBrennstoffKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitPreissteigerungsrate {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitPreissteigerungsrate", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitPreissteigerungsrateGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitPreissteigerungsrateGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitPreissteigerungsrateKleinerAls {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitPreissteigerungsrateKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitRateProJahrGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitRateProJahrGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitSaldo {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitSaldo", resourceCulture);
            }
        }
        
        public static string RS_Wirtschaftlichkeitsberechnung {
            get {
                return ResourceManager.GetString("RS_Wirtschaftlichkeitsberechnung", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitSonstigeBetriebskosten {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitSonstigeBetriebskosten", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitSonstigeBetriebskostenGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitSonstigeBetriebskostenGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitSonstigeBetriebskostenKleinerAls {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitSonstigeBetriebskostenKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitStromkostenHeizstab {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitStromkostenHeizstab", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitStromkostenHilfsenergie {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitStromkostenHilfsenergie", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitStromkostenWaermepumpe {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitStromkostenWaermepumpe", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitStrompreis {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitStrompreis", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitStrompreisGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitStrompreisGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitStrompreisHochtarif {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitStrompreisHochtarif", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitStrompreisKleinerAls {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitStrompreisKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitStrompreisNiedertarif {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitStrompreisNiedertarif", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitSummeKreditUndFoerderungKleinerAlsInvestitionen_ {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitSummeKreditUndFoerderungKleinerAlsInvestitionen_", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitTilgungNichtMoeglich {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitTilgungNichtMoeglich", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitVerguetungAnpassungGroesserAls {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitVerguetungAnpassungGroesserAls", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitVerguetungAnpassungKleinerAls {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitVerguetungAnpassungKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitVerguetungenBetragGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitVerguetungenBetragGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitVerguetungenBetragKleinerGleich {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitVerguetungenBetragKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitVerguetungEnergieGroesserAls {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitVerguetungEnergieGroesserAls", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitVerguetungEnergieKleinerAls {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitVerguetungEnergieKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitWaermepreis {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitWaermepreis", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitWeitereKosten {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitWeitereKosten", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitWirkungsgradWarmwasserbereitungVergleichssystemsGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitWirkungsgradWarmwasserbereitungVergleichssystemsGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitWirkungsgradWarmwasserbereitungVergleichssystemsKleinerAls {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitWirkungsgradWarmwasserbereitungVergleichssystemsKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitZinssatzKredit {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitZinssatzKredit", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitZinssatzKreditGroesserNull {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitZinssatzKreditGroesserNull", resourceCulture);
            }
        }
        
        public static string RS_WirtschaftlichkeitZinssatzKreditKleinerAls {
            get {
                return ResourceManager.GetString("RS_WirtschaftlichkeitZinssatzKreditKleinerAls", resourceCulture);
            }
        }
        
        public static string RS_Woche {
            get {
                return ResourceManager.GetString("RS_Woche", resourceCulture);
            }
        }
        
        public static string RS_Wochenwerte {
            get {
                return ResourceManager.GetString("RS_Wochenwerte", resourceCulture);
            }
        }
        
        public static string RS_WohngebaeudeMitMehrAls2Wohnungen {
            get {
                return ResourceManager.GetString("RS_WohngebaeudeMitMehrAls2Wohnungen", resourceCulture);
            }
        }
        
        public static string RS_WpAnlageAusschalttemperaturWaermepumpeGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WpAnlageAusschalttemperaturWaermepumpeGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WpAnlageAusschalttemperaturWaermepumpeKleinerGleich {
            get {
                return ResourceManager.GetString("RS_WpAnlageAusschalttemperaturWaermepumpeKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_WpAnlageBivalenzpunktGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WpAnlageBivalenzpunktGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WpAnlageBivalenzpunktKleinerGleich {
            get {
                return ResourceManager.GetString("RS_WpAnlageBivalenzpunktKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_WpAnlageEinschalttemperaturHeizstabGrößerGleichAusschalttemperaturWaermepumpe {
            get {
                return ResourceManager.GetString("RS_WpAnlageEinschalttemperaturHeizstabGrößerGleichAusschalttemperaturWaermepumpe", resourceCulture);
            }
        }
        
        public static string RS_WpAnlageEinschalttemperaturZusatzheizungGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WpAnlageEinschalttemperaturZusatzheizungGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WpAnlageEinschalttemperaturZusatzheizungKleinerGleich {
            get {
                return ResourceManager.GetString("RS_WpAnlageEinschalttemperaturZusatzheizungKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_WpAnlageKesselAusKleinerWaermepumpeAus {
            get {
                return ResourceManager.GetString("RS_WpAnlageKesselAusKleinerWaermepumpeAus", resourceCulture);
            }
        }
        
        public static string RS_WpAnlageKesselAusserBetriebUeber {
            get {
                return ResourceManager.GetString("RS_WpAnlageKesselAusserBetriebUeber", resourceCulture);
            }
        }
        
        public static string RS_WpAnlageKesselAusserBetriebUnter {
            get {
                return ResourceManager.GetString("RS_WpAnlageKesselAusserBetriebUnter", resourceCulture);
            }
        }
        
        public static string RS_WpAnlageMinQuellentemperaturGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WpAnlageMinQuellentemperaturGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WpAnlageMinQuellentemperaturKleinerGleich {
            get {
                return ResourceManager.GetString("RS_WpAnlageMinQuellentemperaturKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryKurzbezeichnungWPA01 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryKurzbezeichnungWPA01", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryKurzbezeichnungWPA01_01 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryKurzbezeichnungWPA01_01", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryKurzbezeichnungWPA01_02 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryKurzbezeichnungWPA01_02", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryKurzbezeichnungWPA02 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryKurzbezeichnungWPA02", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryKurzbezeichnungWPA03 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryKurzbezeichnungWPA03", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryKurzbezeichnungWPA04 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryKurzbezeichnungWPA04", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryKurzbezeichnungWPA05 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryKurzbezeichnungWPA05", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryKurzbezeichnungWPA05_01 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryKurzbezeichnungWPA05_01", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryKurzbezeichnungWPA06 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryKurzbezeichnungWPA06", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryKurzbezeichnungWPA06_01 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryKurzbezeichnungWPA06_01", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryKurzbezeichnungWPA07 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryKurzbezeichnungWPA07", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryKurzbezeichnungWPA07_01 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryKurzbezeichnungWPA07_01", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryKurzbezeichnungWPA08 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryKurzbezeichnungWPA08", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryLangbezeichnungWPA01 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryLangbezeichnungWPA01", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryLangbezeichnungWPA01_01 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryLangbezeichnungWPA01_01", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryLangbezeichnungWPA01_02 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryLangbezeichnungWPA01_02", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryLangbezeichnungWPA02 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryLangbezeichnungWPA02", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryLangbezeichnungWPA03 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryLangbezeichnungWPA03", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryLangbezeichnungWPA04 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryLangbezeichnungWPA04", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryLangbezeichnungWPA05 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryLangbezeichnungWPA05", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryLangbezeichnungWPA05_01 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryLangbezeichnungWPA05_01", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryLangbezeichnungWPA06 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryLangbezeichnungWPA06", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryLangbezeichnungWPA06_01 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryLangbezeichnungWPA06_01", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryLangbezeichnungWPA07 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryLangbezeichnungWPA07", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryLangbezeichnungWPA07_01 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryLangbezeichnungWPA07_01", resourceCulture);
            }
        }
        
        public static string RS_WpAnlagenRepositoryLangbezeichnungWPA08 {
            get {
                return ResourceManager.GetString("RS_WpAnlagenRepositoryLangbezeichnungWPA08", resourceCulture);
            }
        }
        
        public static string RS_WpAnlageTemperaturdifferenzAmVerfluessigerImBetriebGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WpAnlageTemperaturdifferenzAmVerfluessigerImBetriebGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WpAnlageTemperaturdifferenzAmVerfluessigerImBetriebKleinerGleich {
            get {
                return ResourceManager.GetString("RS_WpAnlageTemperaturdifferenzAmVerfluessigerImBetriebKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_WpErfuelltAnforderungNachGEG {
            get {
                return ResourceManager.GetString("RS_WpErfuelltAnforderungNachGEG", resourceCulture);
            }
        }
        
        public static string RS_WpErfuelltAnforderungNachGegNicht {
            get {
                return ResourceManager.GetString("RS_WpErfuelltAnforderungNachGegNicht", resourceCulture);
            }
        }
        
        public static string RS_WpLeistungsanteilBeiNormaussentemperaturGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WpLeistungsanteilBeiNormaussentemperaturGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WpLeistungsanteilBeiNormaussentemperaturKleinerGleich {
            get {
                return ResourceManager.GetString("RS_WpLeistungsanteilBeiNormaussentemperaturKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_WpLuftWasserNennleistungVentilatorGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WpLuftWasserNennleistungVentilatorGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WpLuftWasserNennleistungVentilatorKleinerGleich {
            get {
                return ResourceManager.GetString("RS_WpLuftWasserNennleistungVentilatorKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_WpLuftWasserVolumenstromVentilatorGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WpLuftWasserVolumenstromVentilatorGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WpLuftWasserVolumenstromVentilatorKleinerGleich {
            get {
                return ResourceManager.GetString("RS_WpLuftWasserVolumenstromVentilatorKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_WPNennvolumenstromQuellenseiteGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WPNennvolumenstromQuellenseiteGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WPNennvolumenstromQuellenseiteKleinerGleich {
            get {
                return ResourceManager.GetString("RS_WPNennvolumenstromQuellenseiteKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_WpSoleWasserNennleistungSolepumpeGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WpSoleWasserNennleistungSolepumpeGroesserGleich", resourceCulture);
            }
        }
        
        public static string RS_WpSoleWasserNennleistungSolepumpeKleinerGleich {
            get {
                return ResourceManager.GetString("RS_WpSoleWasserNennleistungSolepumpeKleinerGleich", resourceCulture);
            }
        }
        
        public static string RS_Yes {
            get {
                return ResourceManager.GetString("RS_Yes", resourceCulture);
            }
        }
        
        public static string RS_zB_Kinos {
            get {
                return ResourceManager.GetString("RS_zB_Kinos", resourceCulture);
            }
        }
        
        public static string RS_Zeitversion {
            get {
                return ResourceManager.GetString("RS_Zeitversion", resourceCulture);
            }
        }
        
        public static string RS_Zurueck {
            get {
                return ResourceManager.GetString("RS_Zurueck", resourceCulture);
            }
        }
        
        public static string RS_Zusatzheizung {
            get {
                return ResourceManager.GetString("RS_Zusatzheizung", resourceCulture);
            }
        }
        
        public static string RS_ZweiteSperrzeitVon {
            get {
                return ResourceManager.GetString("RS_ZweiteSperrzeitVon", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap simulation {
            get {
                object obj = ResourceManager.GetObject("simulation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
