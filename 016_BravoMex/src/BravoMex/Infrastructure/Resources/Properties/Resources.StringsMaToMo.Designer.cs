namespace BravoMex.Infrastructure.Resources.Properties {
    using System.CodeDom.Compiler;
    
    
    public partial class Resources {
        
        public static string RS_MaximalePVEnergie {
            get {
                return ResourceManager.GetString("RS_MaximalePVEnergie", resourceCulture);
            }
        }
        
        public static string RS_MaximalePVLeistung {
            get {
                return ResourceManager.GetString("RS_MaximalePVLeistung", resourceCulture);
            }
        }
        
        public static string RS_MaximalerDimensionierungsfaktor {
            get {
                return ResourceManager.GetString("RS_MaximalerDimensionierungsfaktor", resourceCulture);
            }
        }
        
        public static string RS_MaximalerKumulierterÜberschuss {
            get {
                return ResourceManager.GetString("RS_MaximalerKumulierterÜberschuss", resourceCulture);
            }
        }
        
        public static string RS_MaximalerStringMismatch {
            get {
                return ResourceManager.GetString("RS_MaximalerStringMismatch", resourceCulture);
            }
        }
        
        public static string RS_MaximalerStringMismatchInProzent {
            get {
                return ResourceManager.GetString("RS_MaximalerStringMismatchInProzent", resourceCulture);
            }
        }
        
        public static string RS_MaximalerUberschussProMonat {
            get {
                return ResourceManager.GetString("RS_MaximalerUberschussProMonat", resourceCulture);
            }
        }
        
        public static string RS_MaximaleSystemspannung {
            get {
                return ResourceManager.GetString("RS_MaximaleSystemspannung", resourceCulture);
            }
        }
        
        public static string RS_MaximaleSystemspannung_zusaetzlichZuDenKennwertenDerHersteller {
            get {
                return ResourceManager.GetString("RS_MaximaleSystemspannung_zusaetzlichZuDenKennwertenDerHersteller", resourceCulture);
            }
        }
        
        public static string RS_MaximaleSystemspannungInV {
            get {
                return ResourceManager.GetString("RS_MaximaleSystemspannungInV", resourceCulture);
            }
        }
        
        public static string RS_MaxKurzschlussstrom {
            get {
                return ResourceManager.GetString("RS_MaxKurzschlussstrom", resourceCulture);
            }
        }
        
        public static string RS_MaxKurzschlussStromInA {
            get {
                return ResourceManager.GetString("RS_MaxKurzschlussStromInA", resourceCulture);
            }
        }
        
        public static string RS_MaxKurzschlussStromMPPTrackerTyp1InA {
            get {
                return ResourceManager.GetString("RS_MaxKurzschlussStromMPPTrackerTyp1InA", resourceCulture);
            }
        }
        
        public static string RS_MaxKurzschlussStromMPPTrackerTyp2InA {
            get {
                return ResourceManager.GetString("RS_MaxKurzschlussStromMPPTrackerTyp2InA", resourceCulture);
            }
        }
        
        public static string RS_MaxKurzschlussStromMPPTrackerTyp3InA {
            get {
                return ResourceManager.GetString("RS_MaxKurzschlussStromMPPTrackerTyp3InA", resourceCulture);
            }
        }
        
        public static string RS_MaxKurzschlussstromProMppTrackerInA {
            get {
                return ResourceManager.GetString("RS_MaxKurzschlussstromProMppTrackerInA", resourceCulture);
            }
        }
        
        public static string RS_MaxKurzschlussStromUeberschritten {
            get {
                return ResourceManager.GetString("RS_MaxKurzschlussStromUeberschritten", resourceCulture);
            }
        }
        
        public static string RS_MaxLadeL_ÜberNennleistung {
            get {
                return ResourceManager.GetString("RS_MaxLadeL_ÜberNennleistung", resourceCulture);
            }
        }
        
        public static string RS_MaxLeistungMPPUeberschritten {
            get {
                return ResourceManager.GetString("RS_MaxLeistungMPPUeberschritten", resourceCulture);
            }
        }
        
        public static string RS_MaxLeistungWRUeberschritten {
            get {
                return ResourceManager.GetString("RS_MaxLeistungWRUeberschritten", resourceCulture);
            }
        }
        
        public static string RS_MaxMPPSpannung {
            get {
                return ResourceManager.GetString("RS_MaxMPPSpannung", resourceCulture);
            }
        }
        
        public static string RS_MaxMPPSpannungInV {
            get {
                return ResourceManager.GetString("RS_MaxMPPSpannungInV", resourceCulture);
            }
        }
        
        public static string RS_MaxMPPSpannungMPPTrackerTyp1InV {
            get {
                return ResourceManager.GetString("RS_MaxMPPSpannungMPPTrackerTyp1InV", resourceCulture);
            }
        }
        
        public static string RS_MaxMPPSpannungMPPTrackerTyp2InV {
            get {
                return ResourceManager.GetString("RS_MaxMPPSpannungMPPTrackerTyp2InV", resourceCulture);
            }
        }
        
        public static string RS_MaxMPPSpannungMPPTrackerTyp3InV {
            get {
                return ResourceManager.GetString("RS_MaxMPPSpannungMPPTrackerTyp3InV", resourceCulture);
            }
        }
        
        public static string RS_MaxOutputCurrentZalbeRaIndOPNotSEWRInA {
            get {
                return ResourceManager.GetString("RS_MaxOutputCurrentZalbeRaIndOPNotSEWRInA", resourceCulture);
            }
        }
        
        public static string RS_MaxSOC {
            get {
                return ResourceManager.GetString("RS_MaxSOC", resourceCulture);
            }
        }
        
        public static string RS_MaxSpeicherTemperaturDurchHeizstab {
            get {
                return ResourceManager.GetString("RS_MaxSpeicherTemperaturDurchHeizstab", resourceCulture);
            }
        }
        
        public static string RS_MaxSpeicherTemperaturDurchKessel {
            get {
                return ResourceManager.GetString("RS_MaxSpeicherTemperaturDurchKessel", resourceCulture);
            }
        }
        
        public static string RS_MaxStromUeberschritten {
            get {
                return ResourceManager.GetString("RS_MaxStromUeberschritten", resourceCulture);
            }
        }
        
        public static string RS_MaxSystemSpannung {
            get {
                return ResourceManager.GetString("RS_MaxSystemSpannung", resourceCulture);
            }
        }
        
        public static string RS_MaxVerbrauchJe24h {
            get {
                return ResourceManager.GetString("RS_MaxVerbrauchJe24h", resourceCulture);
            }
        }
        
        public static string RS_McBox12 {
            get {
                return ResourceManager.GetString("RS_McBox12", resourceCulture);
            }
        }
        
        public static string RS_McBox36 {
            get {
                return ResourceManager.GetString("RS_McBox36", resourceCulture);
            }
        }
        
        public static string RS_McBox6 {
            get {
                return ResourceManager.GetString("RS_McBox6", resourceCulture);
            }
        }
        
        public static string RS_MechanischeDaten {
            get {
                return ResourceManager.GetString("RS_MechanischeDaten", resourceCulture);
            }
        }
        
        public static string RS_MechanischeGroessen {
            get {
                return ResourceManager.GetString("RS_MechanischeGroessen", resourceCulture);
            }
        }
        
        public static string RS_MehrAls {
            get {
                return ResourceManager.GetString("RS_MehrAls", resourceCulture);
            }
        }
        
        public static string RS_Mehrzweckhalle {
            get {
                return ResourceManager.GetString("RS_Mehrzweckhalle", resourceCulture);
            }
        }
        
        public static string RS_MeineVorlagen {
            get {
                return ResourceManager.GetString("RS_MeineVorlagen", resourceCulture);
            }
        }
        
        public static string RS_Meldung_1PhasigeSysteme {
            get {
                return ResourceManager.GetString("RS_Meldung_1PhasigeSysteme", resourceCulture);
            }
        }
        
        public static string RS_Meldung_3PhasigeSysteme {
            get {
                return ResourceManager.GetString("RS_Meldung_3PhasigeSysteme", resourceCulture);
            }
        }
        
        public static string RS_Meldung_Anzahl2Phasig {
            get {
                return ResourceManager.GetString("RS_Meldung_Anzahl2Phasig", resourceCulture);
            }
        }
        
        public static string RS_Meldung_BatterieschonbetriebStufe3 {
            get {
                return ResourceManager.GetString("RS_Meldung_BatterieschonbetriebStufe3", resourceCulture);
            }
        }
        
        public static string RS_Meldung_Batteriespannung {
            get {
                return ResourceManager.GetString("RS_Meldung_Batteriespannung", resourceCulture);
            }
        }
        
        public static string RS_Meldung_ClusterNetzspannung {
            get {
                return ResourceManager.GetString("RS_Meldung_ClusterNetzspannung", resourceCulture);
            }
        }
        
        public static string RS_Meldung_ClustersDeckenVerbrauchNicht {
            get {
                return ResourceManager.GetString("RS_Meldung_ClustersDeckenVerbrauchNicht", resourceCulture);
            }
        }
        
        public static string RS_Meldung_ClustersVerbrauch {
            get {
                return ResourceManager.GetString("RS_Meldung_ClustersVerbrauch", resourceCulture);
            }
        }
        
        public static string RS_Meldung_DreiPhasigerWRbeiZweiphasigemNetz {
            get {
                return ResourceManager.GetString("RS_Meldung_DreiPhasigerWRbeiZweiphasigemNetz", resourceCulture);
            }
        }
        
        public static string RS_Meldung_MaxLadeStrom {
            get {
                return ResourceManager.GetString("RS_Meldung_MaxLadeStrom", resourceCulture);
            }
        }
        
        public static string RS_Meldung_MehrPhasigerWRbeiEinphasigemNetz {
            get {
                return ResourceManager.GetString("RS_Meldung_MehrPhasigerWRbeiEinphasigemNetz", resourceCulture);
            }
        }
        
        public static string RS_Meldung_MultiClusterSysteme {
            get {
                return ResourceManager.GetString("RS_Meldung_MultiClusterSysteme", resourceCulture);
            }
        }
        
        public static string RS_Meldung_Zusatzgenerator_Netzspannung {
            get {
                return ResourceManager.GetString("RS_Meldung_Zusatzgenerator_Netzspannung", resourceCulture);
            }
        }
        
        public static string RS_Meldung_ZusatzgeneratorNichtEmpfohlen {
            get {
                return ResourceManager.GetString("RS_Meldung_ZusatzgeneratorNichtEmpfohlen", resourceCulture);
            }
        }
        
        public static string RS_Meldung_ZusatzgeneratorNichtZulässig {
            get {
                return ResourceManager.GetString("RS_Meldung_ZusatzgeneratorNichtZulässig", resourceCulture);
            }
        }
        
        public static string RS_Meldung_ZuVielCluster {
            get {
                return ResourceManager.GetString("RS_Meldung_ZuVielCluster", resourceCulture);
            }
        }
        
        public static string RS_MeldungBatterieLeer {
            get {
                return ResourceManager.GetString("RS_MeldungBatterieLeer", resourceCulture);
            }
        }
        
        public static string RS_MeldungBatterieUeberlastet {
            get {
                return ResourceManager.GetString("RS_MeldungBatterieUeberlastet", resourceCulture);
            }
        }
        
        public static string RS_MeldungDerAusgewaehlteBatteriewechselrichterKannNichtInEinem {
            get {
                return ResourceManager.GetString("RS_MeldungDerAusgewaehlteBatteriewechselrichterKannNichtInEinem", resourceCulture);
            }
        }
        
        public static string RS_MeldungDerEingegebeneGeneratorstromLiegtNichtIm {
            get {
                return ResourceManager.GetString("RS_MeldungDerEingegebeneGeneratorstromLiegtNichtIm", resourceCulture);
            }
        }
        
        public static string RS_MeldungDieAnzahlDerParallelGeschaltetenBatteriewechselrichter {
            get {
                return ResourceManager.GetString("RS_MeldungDieAnzahlDerParallelGeschaltetenBatteriewechselrichter", resourceCulture);
            }
        }
        
        public static string RS_MeldungDieMaximalZulaessigeKapazitaetsdifferenz {
            get {
                return ResourceManager.GetString("RS_MeldungDieMaximalZulaessigeKapazitaetsdifferenz", resourceCulture);
            }
        }
        
        public static string RS_MeldungEsDuerfenNichtMehrAlsDreiBatteriestraengeParallel {
            get {
                return ResourceManager.GetString("RS_MeldungEsDuerfenNichtMehrAlsDreiBatteriestraengeParallel", resourceCulture);
            }
        }
        
        public static string RS_MeldungIstNichtMitDerGewaehltenMCBoxEinsetzbar {
            get {
                return ResourceManager.GetString("RS_MeldungIstNichtMitDerGewaehltenMCBoxEinsetzbar", resourceCulture);
            }
        }
        
        public static string RS_MeldungKapErhoehen {
            get {
                return ResourceManager.GetString("RS_MeldungKapErhoehen", resourceCulture);
            }
        }
        
        public static string RS_MeldungKeinVerbrauch {
            get {
                return ResourceManager.GetString("RS_MeldungKeinVerbrauch", resourceCulture);
            }
        }
        
        public static string RS_MeldungMaxACStrom {
            get {
                return ResourceManager.GetString("RS_MeldungMaxACStrom", resourceCulture);
            }
        }
        
        public static string RS_MeldungMcBoxZuKlein {
            get {
                return ResourceManager.GetString("RS_MeldungMcBoxZuKlein", resourceCulture);
            }
        }
        
        public static string RS_MeldungProKWpPVLeistungWerdenMindestens48KWhBatterieenergie {
            get {
                return ResourceManager.GetString("RS_MeldungProKWpPVLeistungWerdenMindestens48KWhBatterieenergie", resourceCulture);
            }
        }
        
        public static string RS_MeldungProKWSunnyIslandSolltenMindestenZweiKWhBatterieenergie {
            get {
                return ResourceManager.GetString("RS_MeldungProKWSunnyIslandSolltenMindestenZweiKWhBatterieenergie", resourceCulture);
            }
        }
        
        public static string RS_MeldungPVZuSILeistungZuGross {
            get {
                return ResourceManager.GetString("RS_MeldungPVZuSILeistungZuGross", resourceCulture);
            }
        }
        
        public static string RS_MeldungSimulationabgebrochen {
            get {
                return ResourceManager.GetString("RS_MeldungSimulationabgebrochen", resourceCulture);
            }
        }
        
        public static string RS_MeldungXphZusatzgenerator {
            get {
                return ResourceManager.GetString("RS_MeldungXphZusatzgenerator", resourceCulture);
            }
        }
        
        public static string RS_Menge {
            get {
                return ResourceManager.GetString("RS_Menge", resourceCulture);
            }
        }
        
        public static string RS_MeteodatenVon {
            get {
                return ResourceManager.GetString("RS_MeteodatenVon", resourceCulture);
            }
        }
        
        public static string RS_Meteonorm82MitZeitraum2001Bis2020 {
            get {
                return ResourceManager.GetString("RS_Meteonorm82MitZeitraum2001Bis2020", resourceCulture);
            }
        }
        
        public static string RS_Microcrystalline {
            get {
                return ResourceManager.GetString("RS_Microcrystalline", resourceCulture);
            }
        }
        
        public static string RS_MicrosoftSQLServerCompactError {
            get {
                return ResourceManager.GetString("RS_MicrosoftSQLServerCompactError", resourceCulture);
            }
        }
        
        public static string RS_Millimeter {
            get {
                return ResourceManager.GetString("RS_Millimeter", resourceCulture);
            }
        }
        
        public static string RS_MinBatteriespannung {
            get {
                return ResourceManager.GetString("RS_MinBatteriespannung", resourceCulture);
            }
        }
        
        public static string RS_MinBatteriespannungInV {
            get {
                return ResourceManager.GetString("RS_MinBatteriespannungInV", resourceCulture);
            }
        }
        
        public static string RS_MindEinEintragAnwaehlen {
            get {
                return ResourceManager.GetString("RS_MindEinEintragAnwaehlen", resourceCulture);
            }
        }
        
        public static string RS_Mindestens1EntladezyklusMussGroesser0Sein {
            get {
                return ResourceManager.GetString("RS_Mindestens1EntladezyklusMussGroesser0Sein", resourceCulture);
            }
        }
        
        public static string RS_MindestlaufzeitDerAnlage {
            get {
                return ResourceManager.GetString("RS_MindestlaufzeitDerAnlage", resourceCulture);
            }
        }
        
        public static string RS_Mindestmenge {
            get {
                return ResourceManager.GetString("RS_Mindestmenge", resourceCulture);
            }
        }
        
        public static string RS_Mindestmenge_nicht_in_X_angegeben {
            get {
                return ResourceManager.GetString("RS_Mindestmenge_nicht_in_X_angegeben", resourceCulture);
            }
        }
        
        public static string RS_MinEinspeiseleistung {
            get {
                return ResourceManager.GetString("RS_MinEinspeiseleistung", resourceCulture);
            }
        }
        
        public static string RS_MinEinspeiseleistungInW {
            get {
                return ResourceManager.GetString("RS_MinEinspeiseleistungInW", resourceCulture);
            }
        }
        
        public static string RS_Minimale_Anzahl_Module_pro_Strang_von__0__unterschritten {
            get {
                return ResourceManager.GetString("RS_Minimale_Anzahl_Module_pro_Strang_von__0__unterschritten", resourceCulture);
            }
        }
        
        public static string RS_minimale_Anzahl_MPP_Tracker {
            get {
                return ResourceManager.GetString("RS_minimale_Anzahl_MPP_Tracker", resourceCulture);
            }
        }
        
        public static string RS_Minimale_Anzahl_Poweroptimizer_pro_Strang_von__0__unterschritten {
            get {
                return ResourceManager.GetString("RS_Minimale_Anzahl_Poweroptimizer_pro_Strang_von__0__unterschritten", resourceCulture);
            }
        }
        
        public static string RS_MinimaleLeistung {
            get {
                return ResourceManager.GetString("RS_MinimaleLeistung", resourceCulture);
            }
        }
        
        public static string RS_MinimalerDimensionierungsfaktor {
            get {
                return ResourceManager.GetString("RS_MinimalerDimensionierungsfaktor", resourceCulture);
            }
        }
        
        public static string RS_MinLeistungWRunterschritten {
            get {
                return ResourceManager.GetString("RS_MinLeistungWRunterschritten", resourceCulture);
            }
        }
        
        public static string RS_MinMPPSpannung {
            get {
                return ResourceManager.GetString("RS_MinMPPSpannung", resourceCulture);
            }
        }
        
        public static string RS_MinMPPSpannungInV {
            get {
                return ResourceManager.GetString("RS_MinMPPSpannungInV", resourceCulture);
            }
        }
        
        public static string RS_MinMPPSpannungMPPTrackerTyp1InV {
            get {
                return ResourceManager.GetString("RS_MinMPPSpannungMPPTrackerTyp1InV", resourceCulture);
            }
        }
        
        public static string RS_MinMPPSpannungMPPTrackerTyp2InV {
            get {
                return ResourceManager.GetString("RS_MinMPPSpannungMPPTrackerTyp2InV", resourceCulture);
            }
        }
        
        public static string RS_MinMPPSpannungMPPTrackerTyp3InV {
            get {
                return ResourceManager.GetString("RS_MinMPPSpannungMPPTrackerTyp3InV", resourceCulture);
            }
        }
        
        public static string RS_MinSOC {
            get {
                return ResourceManager.GetString("RS_MinSOC", resourceCulture);
            }
        }
        
        public static string RS_MinStart {
            get {
                return ResourceManager.GetString("RS_MinStart", resourceCulture);
            }
        }
        
        public static string RS_MinStartInProzent {
            get {
                return ResourceManager.GetString("RS_MinStartInProzent", resourceCulture);
            }
        }
        
        public static string RS_MinuetlicheSimulationsergebnisseInProjektdateiSpeichern {
            get {
                return ResourceManager.GetString("RS_MinuetlicheSimulationsergebnisseInProjektdateiSpeichern", resourceCulture);
            }
        }
        
        public static string RS_Minuten {
            get {
                return ResourceManager.GetString("RS_Minuten", resourceCulture);
            }
        }
        
        public static string RS_Minutenwerte {
            get {
                return ResourceManager.GetString("RS_Minutenwerte", resourceCulture);
            }
        }
        
        public static string RS_MinutenwerteAbregelung {
            get {
                return ResourceManager.GetString("RS_MinutenwerteAbregelung", resourceCulture);
            }
        }
        
        public static string RS_MinutenwerteAbregelungBatteriesystem {
            get {
                return ResourceManager.GetString("RS_MinutenwerteAbregelungBatteriesystem", resourceCulture);
            }
        }
        
        public static string RS_MinutenwerteAbregelungOffgrid {
            get {
                return ResourceManager.GetString("RS_MinutenwerteAbregelungOffgrid", resourceCulture);
            }
        }
        
        public static string RS_MinutenwerteBatteriesystem {
            get {
                return ResourceManager.GetString("RS_MinutenwerteBatteriesystem", resourceCulture);
            }
        }
        
        public static string RS_MinutenwerteNichtErzeugt {
            get {
                return ResourceManager.GetString("RS_MinutenwerteNichtErzeugt", resourceCulture);
            }
        }
        
        public static string RS_MinutenwerteOffgrid {
            get {
                return ResourceManager.GetString("RS_MinutenwerteOffgrid", resourceCulture);
            }
        }
        
        public static string RS_minütlich {
            get {
                return ResourceManager.GetString("RS_minütlich", resourceCulture);
            }
        }
        
        public static string RS_Mit {
            get {
                return ResourceManager.GetString("RS_Mit", resourceCulture);
            }
        }
        
        public static string RS_mit_Backstube {
            get {
                return ResourceManager.GetString("RS_mit_Backstube", resourceCulture);
            }
        }
        
        public static string RS_MitBatterie {
            get {
                return ResourceManager.GetString("RS_MitBatterie", resourceCulture);
            }
        }
        
        public static string RS_MitEinerBenutzerdefiniertenSkalierungBenoetigenSieLeserechte {
            get {
                return ResourceManager.GetString("RS_MitEinerBenutzerdefiniertenSkalierungBenoetigenSieLeserechte", resourceCulture);
            }
        }
        
        public static string RS_MitIntegrierterDynamischerEinspeiseabregelung {
            get {
                return ResourceManager.GetString("RS_MitIntegrierterDynamischerEinspeiseabregelung", resourceCulture);
            }
        }
        
        public static string RS_MittlVerbrauchJe24h {
            get {
                return ResourceManager.GetString("RS_MittlVerbrauchJe24h", resourceCulture);
            }
        }
        
        public static string RS_MittlVerbrauchNacht {
            get {
                return ResourceManager.GetString("RS_MittlVerbrauchNacht", resourceCulture);
            }
        }
        
        public static string RS_MitTrafo {
            get {
                return ResourceManager.GetString("RS_MitTrafo", resourceCulture);
            }
        }
        
        public static string RS_MitVerbrauch {
            get {
                return ResourceManager.GetString("RS_MitVerbrauch", resourceCulture);
            }
        }
        
        public static string RS_MiWochentag {
            get {
                return ResourceManager.GetString("RS_MiWochentag", resourceCulture);
            }
        }
        
        public static string RS_Modell {
            get {
                return ResourceManager.GetString("RS_Modell", resourceCulture);
            }
        }
        
        public static string RS_ModellFuerDiffusstrahlung {
            get {
                return ResourceManager.GetString("RS_ModellFuerDiffusstrahlung", resourceCulture);
            }
        }
        
        public static string RS_ModellFuerStrahlungAufDieGeneigteEbene {
            get {
                return ResourceManager.GetString("RS_ModellFuerStrahlungAufDieGeneigteEbene", resourceCulture);
            }
        }
        
        public static string RS_Modul_anzeigen {
            get {
                return ResourceManager.GetString("RS_Modul_anzeigen", resourceCulture);
            }
        }
        
        public static string RS_Modul_parallel {
            get {
                return ResourceManager.GetString("RS_Modul_parallel", resourceCulture);
            }
        }
        
        public static string RS_Modulanzahl {
            get {
                return ResourceManager.GetString("RS_Modulanzahl", resourceCulture);
            }
        }
        
        public static string RS_ModulanzahlDerFlaeche {
            get {
                return ResourceManager.GetString("RS_ModulanzahlDerFlaeche", resourceCulture);
            }
        }
        
        public static string RS_ModulanzahlDerVerschaltung {
            get {
                return ResourceManager.GetString("RS_ModulanzahlDerVerschaltung", resourceCulture);
            }
        }
        
        public static string RS_ModulanzahlInReiheUeberschritten {
            get {
                return ResourceManager.GetString("RS_ModulanzahlInReiheUeberschritten", resourceCulture);
            }
        }
        
        public static string RS_ModulanzahlInReiheUnterschritten {
            get {
                return ResourceManager.GetString("RS_ModulanzahlInReiheUnterschritten", resourceCulture);
            }
        }
        
        public static string RS_ModulanzahlUeberschritten {
            get {
                return ResourceManager.GetString("RS_ModulanzahlUeberschritten", resourceCulture);
            }
        }
        
        public static string RS_ModulanzahlUngleichVerschalteterModulanzahl {
            get {
                return ResourceManager.GetString("RS_ModulanzahlUngleichVerschalteterModulanzahl", resourceCulture);
            }
        }
        
        public static string RS_ModulanzahlUnterschritten {
            get {
                return ResourceManager.GetString("RS_ModulanzahlUnterschritten", resourceCulture);
            }
        }
        
        public static string RS_ModulanzahlZuGross {
            get {
                return ResourceManager.GetString("RS_ModulanzahlZuGross", resourceCulture);
            }
        }
        
        public static string RS_ModulanzahlZuKlein {
            get {
                return ResourceManager.GetString("RS_ModulanzahlZuKlein", resourceCulture);
            }
        }
        
        public static string RS_ModulanzahlZurueckgesetzt {
            get {
                return ResourceManager.GetString("RS_ModulanzahlZurueckgesetzt", resourceCulture);
            }
        }
        
        public static string RS_Moduldaten {
            get {
                return ResourceManager.GetString("RS_Moduldaten", resourceCulture);
            }
        }
        
        public static string rs_Moduldegradation {
            get {
                return ResourceManager.GetString("rs_Moduldegradation", resourceCulture);
            }
        }
        
        public static string RS_ModuldegradationEinfuegen {
            get {
                return ResourceManager.GetString("RS_ModuldegradationEinfuegen", resourceCulture);
            }
        }
        
        public static string RS_ModuldegradationKopieren {
            get {
                return ResourceManager.GetString("RS_ModuldegradationKopieren", resourceCulture);
            }
        }
        
        public static string RS_Module {
            get {
                return ResourceManager.GetString("RS_Module", resourceCulture);
            }
        }
        
        public static string RS_Module_parallel {
            get {
                return ResourceManager.GetString("RS_Module_parallel", resourceCulture);
            }
        }
        
        public static string RS_ModuleInReihe {
            get {
                return ResourceManager.GetString("RS_ModuleInReihe", resourceCulture);
            }
        }
        
        public static string RS_Modulflaeche {
            get {
                return ResourceManager.GetString("RS_Modulflaeche", resourceCulture);
            }
        }
        
        public static string RS_ModulflaecheMitLeistungsoptimierer {
            get {
                return ResourceManager.GetString("RS_ModulflaecheMitLeistungsoptimierer", resourceCulture);
            }
        }
        
        public static string RS_Modulflaechen {
            get {
                return ResourceManager.GetString("RS_Modulflaechen", resourceCulture);
            }
        }
        
        public static string RS_Modulflaechenbild {
            get {
                return ResourceManager.GetString("RS_Modulflaechenbild", resourceCulture);
            }
        }
        
        public static string RS_Modulflaechendaten {
            get {
                return ResourceManager.GetString("RS_Modulflaechendaten", resourceCulture);
            }
        }
        
        public static string RS_ModulflaechenEinzelnEingeben {
            get {
                return ResourceManager.GetString("RS_ModulflaechenEinzelnEingeben", resourceCulture);
            }
        }
        
        public static string RS_ModulflaechenGemeinsamVerschalten {
            get {
                return ResourceManager.GetString("RS_ModulflaechenGemeinsamVerschalten", resourceCulture);
            }
        }
        
        public static string RS_ModulflaechenGetrenntVerschalten {
            get {
                return ResourceManager.GetString("RS_ModulflaechenGetrenntVerschalten", resourceCulture);
            }
        }
        
        public static string RS_ModulflaechenNameZuLang {
            get {
                return ResourceManager.GetString("RS_ModulflaechenNameZuLang", resourceCulture);
            }
        }
        
        public static string RS_ModulFuerAlleUebernehmen {
            get {
                return ResourceManager.GetString("RS_ModulFuerAlleUebernehmen", resourceCulture);
            }
        }
        
        public static string RS_Modulinfo {
            get {
                return ResourceManager.GetString("RS_Modulinfo", resourceCulture);
            }
        }
        
        public static string RS_Modulintegriert {
            get {
                return ResourceManager.GetString("RS_Modulintegriert", resourceCulture);
            }
        }
        
        public static string RS_ModulleistungGroesserAlsNennleistungDesLeistungsoptimierers {
            get {
                return ResourceManager.GetString("RS_ModulleistungGroesserAlsNennleistungDesLeistungsoptimierers", resourceCulture);
            }
        }
        
        public static string RS_Modultemperatur {
            get {
                return ResourceManager.GetString("RS_Modultemperatur", resourceCulture);
            }
        }
        
        public static string RS_Modultemperatur_GradC {
            get {
                return ResourceManager.GetString("RS_Modultemperatur_GradC", resourceCulture);
            }
        }
        
        public static string RS_Modultemperatur_LL_inGradC {
            get {
                return ResourceManager.GetString("RS_Modultemperatur_LL_inGradC", resourceCulture);
            }
        }
        
        public static string RS_ModulzahlSeitePV {
            get {
                return ResourceManager.GetString("RS_ModulzahlSeitePV", resourceCulture);
            }
        }
        
        public static string RS_Modus {
            get {
                return ResourceManager.GetString("RS_Modus", resourceCulture);
            }
        }
        
        public static string rs_Moechten_Sie_dieses_Projekt_jetzt_laden {
            get {
                return ResourceManager.GetString("rs_Moechten_Sie_dieses_Projekt_jetzt_laden", resourceCulture);
            }
        }
        
        public static string RS_MoechtenSieDie3DVisualisierungErneutOeffnen {
            get {
                return ResourceManager.GetString("RS_MoechtenSieDie3DVisualisierungErneutOeffnen", resourceCulture);
            }
        }
        
        public static string RS_MoechtenSieDie3DVisualisierungMitDemZuletztGesichertenProjektstand_ErneutOeffnen {
            get {
                return ResourceManager.GetString("RS_MoechtenSieDie3DVisualisierungMitDemZuletztGesichertenProjektstand_ErneutOeffnen", resourceCulture);
            }
        }
        
        public static string RS_MoechtenSieDieVorhandeneVorlageUeberschreiben {
            get {
                return ResourceManager.GetString("RS_MoechtenSieDieVorhandeneVorlageUeberschreiben", resourceCulture);
            }
        }
        
        public static string RS_MoechtenSieDieVorlageMitDerProjekteinstellungUeberschreiben {
            get {
                return ResourceManager.GetString("RS_MoechtenSieDieVorlageMitDerProjekteinstellungUeberschreiben", resourceCulture);
            }
        }
        
        public static string RS_MoechtenSieFortfahren {
            get {
                return ResourceManager.GetString("RS_MoechtenSieFortfahren", resourceCulture);
            }
        }
        
        public static string RS_MoeglicheUrsache {
            get {
                return ResourceManager.GetString("RS_MoeglicheUrsache", resourceCulture);
            }
        }
        
        public static string RS_Monat {
            get {
                return ResourceManager.GetString("RS_Monat", resourceCulture);
            }
        }
        
        public static string RS_Monatlich {
            get {
                return ResourceManager.GetString("RS_Monatlich", resourceCulture);
            }
        }
        
        public static string RS_monatlich_klein {
            get {
                return ResourceManager.GetString("RS_monatlich_klein", resourceCulture);
            }
        }
        
        public static string RS_monatliche_Bilanzierung {
            get {
                return ResourceManager.GetString("RS_monatliche_Bilanzierung", resourceCulture);
            }
        }
        
        public static string rs_Monatliche_Ersparnisse {
            get {
                return ResourceManager.GetString("rs_Monatliche_Ersparnisse", resourceCulture);
            }
        }
        
        public static string rs_Monatliche_Ersparnisse_kumuliert {
            get {
                return ResourceManager.GetString("rs_Monatliche_Ersparnisse_kumuliert", resourceCulture);
            }
        }
        
        public static string rs_Monatlicher_Saldo {
            get {
                return ResourceManager.GetString("rs_Monatlicher_Saldo", resourceCulture);
            }
        }
    }
}
