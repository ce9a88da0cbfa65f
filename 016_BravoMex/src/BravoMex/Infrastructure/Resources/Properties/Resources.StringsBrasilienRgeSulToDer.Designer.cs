namespace BravoMex.Infrastructure.Resources.Properties {
    public partial class Resources {
        
        public static string RS_Brasilien_Energieversorger_RGE_SUL_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_RGE_SUL_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_RGE_SUL_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_RGE_SUL_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_RGE_SUL_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_RGE_SUL_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_RGE_SUL_Tarif_A2_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_RGE_SUL_Tarif_A2_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_RGE_SUL_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_RGE_SUL_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_RGE_SUL_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_RGE_SUL_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_RGE_Tarif_A2_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_RGE_Tarif_A2_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_RGE_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_RGE_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_RGE_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_RGE_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_SULGIPE_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_SULGIPE_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_SULGIPE_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_SULGIPE_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_SULGIPE_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_SULGIPE_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_SULGIPE_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_SULGIPE_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_SULGIPE_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_SULGIPE_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_SULGIPE_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_SULGIPE_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_SULGIPE_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_SULGIPE_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_SULGIPE_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_SULGIPE_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_UHENPAL_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_UHENPAL_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_UHENPAL_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_UHENPAL_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_UHENPAL_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_UHENPAL_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_UHENPAL_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_UHENPAL_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_UHENPAL_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_UHENPAL_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_BrasilNordeste {
            get {
                return ResourceManager.GetString("RS_BrasilNordeste", resourceCulture);
            }
        }
        
        public static string RS_BrasilNorte {
            get {
                return ResourceManager.GetString("RS_BrasilNorte", resourceCulture);
            }
        }
        
        public static string RS_BrasilSudeste {
            get {
                return ResourceManager.GetString("RS_BrasilSudeste", resourceCulture);
            }
        }
        
        public static string RS_BrasilSul {
            get {
                return ResourceManager.GetString("RS_BrasilSul", resourceCulture);
            }
        }
        
        public static string RS_Brauerei {
            get {
                return ResourceManager.GetString("RS_Brauerei", resourceCulture);
            }
        }
        
        public static string RS_Breite {
            get {
                return ResourceManager.GetString("RS_Breite", resourceCulture);
            }
        }
        
        public static string RS_BreiteInMm {
            get {
                return ResourceManager.GetString("RS_BreiteInMm", resourceCulture);
            }
        }
        
        public static string RS_Breitengrad {
            get {
                return ResourceManager.GetString("RS_Breitengrad", resourceCulture);
            }
        }
        
        public static string RS_Brennstoff {
            get {
                return ResourceManager.GetString("RS_Brennstoff", resourceCulture);
            }
        }
        
        public static string RS_Brennstoffkosten {
            get {
                return ResourceManager.GetString("RS_Brennstoffkosten", resourceCulture);
            }
        }
        
        public static string RS_BrennstoffPreissteigerung {
            get {
                return ResourceManager.GetString("RS_BrennstoffPreissteigerung", resourceCulture);
            }
        }
        
        public static string RS_Brennstoffverbrauch {
            get {
                return ResourceManager.GetString("RS_Brennstoffverbrauch", resourceCulture);
            }
        }
        
        public static string RS_BrennstoffverbrauchInLProH {
            get {
                return ResourceManager.GetString("RS_BrennstoffverbrauchInLProH", resourceCulture);
            }
        }
        
        public static string RS_BundesamtFuerKartographieUndGeodaesie {
            get {
                return ResourceManager.GetString("RS_BundesamtFuerKartographieUndGeodaesie", resourceCulture);
            }
        }
        
        public static string RS_Bundesland {
            get {
                return ResourceManager.GetString("RS_Bundesland", resourceCulture);
            }
        }
        
        public static string RS_CacheLeeren {
            get {
                return ResourceManager.GetString("RS_CacheLeeren", resourceCulture);
            }
        }
        
        public static string RS_CarpetPlot {
            get {
                return ResourceManager.GetString("RS_CarpetPlot", resourceCulture);
            }
        }
        
        public static string RS_Cashflow {
            get {
                return ResourceManager.GetString("RS_Cashflow", resourceCulture);
            }
        }
        
        public static string RS_CdTe {
            get {
                return ResourceManager.GetString("RS_CdTe", resourceCulture);
            }
        }
        
        public static string RS_Changelog {
            get {
                return ResourceManager.GetString("RS_Changelog", resourceCulture);
            }
        }
        
        public static string RS_ChangeZoomLevel {
            get {
                return ResourceManager.GetString("RS_ChangeZoomLevel", resourceCulture);
            }
        }
        
        public static string RS_CIS {
            get {
                return ResourceManager.GetString("RS_CIS", resourceCulture);
            }
        }
        
        public static string RS_CloudProviderWirdNichtAusgefuehrt {
            get {
                return ResourceManager.GetString("RS_CloudProviderWirdNichtAusgefuehrt", resourceCulture);
            }
        }
        
        public static string RS_Cluster {
            get {
                return ResourceManager.GetString("RS_Cluster", resourceCulture);
            }
        }
        
        public static string RS_ClusterGesamt {
            get {
                return ResourceManager.GetString("RS_ClusterGesamt", resourceCulture);
            }
        }
        
        public static string RS_Clusters {
            get {
                return ResourceManager.GetString("RS_Clusters", resourceCulture);
            }
        }
        
        public static string RS_Computer {
            get {
                return ResourceManager.GetString("RS_Computer", resourceCulture);
            }
        }
        
        public static string RS_ComputerGeringeNutzung {
            get {
                return ResourceManager.GetString("RS_ComputerGeringeNutzung", resourceCulture);
            }
        }
        
        public static string RS_ComputerHaeufigeNutzung {
            get {
                return ResourceManager.GetString("RS_ComputerHaeufigeNutzung", resourceCulture);
            }
        }
        
        public static string RS_Cop {
            get {
                return ResourceManager.GetString("RS_Cop", resourceCulture);
            }
        }
        
        public static string RS_Copyright {
            get {
                return ResourceManager.GetString("RS_Copyright", resourceCulture);
            }
        }
        
        public static string RS_CosEinspeisung {
            get {
                return ResourceManager.GetString("RS_CosEinspeisung", resourceCulture);
            }
        }
        
        public static string RS_CosNetzbildend {
            get {
                return ResourceManager.GetString("RS_CosNetzbildend", resourceCulture);
            }
        }
        
        public static string RS_CosVorgabe {
            get {
                return ResourceManager.GetString("RS_CosVorgabe", resourceCulture);
            }
        }
        
        public static string RS_Countries {
            get {
                return ResourceManager.GetString("RS_Countries", resourceCulture);
            }
        }
        
        public static string RS_CountrycodesDeu {
            get {
                return ResourceManager.GetString("RS_CountrycodesDeu", resourceCulture);
            }
        }
        
        public static string RS_CSVoderAlleDateien {
            get {
                return ResourceManager.GetString("RS_CSVoderAlleDateien", resourceCulture);
            }
        }
        
        public static string RS_CycleEqualisation {
            get {
                return ResourceManager.GetString("RS_CycleEqualisation", resourceCulture);
            }
        }
        
        public static string RS_CycleFull {
            get {
                return ResourceManager.GetString("RS_CycleFull", resourceCulture);
            }
        }
        
        public static string RS_Dachansicht {
            get {
                return ResourceManager.GetString("RS_Dachansicht", resourceCulture);
            }
        }
        
        public static string RS_DachintegriertHinterlueftet {
            get {
                return ResourceManager.GetString("RS_DachintegriertHinterlueftet", resourceCulture);
            }
        }
        
        public static string RS_DachintegriertNichtHinterlueftet {
            get {
                return ResourceManager.GetString("RS_DachintegriertNichtHinterlueftet", resourceCulture);
            }
        }
        
        public static string RS_Dachparallel {
            get {
                return ResourceManager.GetString("RS_Dachparallel", resourceCulture);
            }
        }
        
        public static string RS_Dachplan {
            get {
                return ResourceManager.GetString("RS_Dachplan", resourceCulture);
            }
        }
        
        public static string RS_DaenischeBehördefurDatenversorgung {
            get {
                return ResourceManager.GetString("RS_DaenischeBehördefurDatenversorgung", resourceCulture);
            }
        }
        
        public static string RS_DafuerBittenWirUmEntschuldigung {
            get {
                return ResourceManager.GetString("RS_DafuerBittenWirUmEntschuldigung", resourceCulture);
            }
        }
        
        public static string RS_DaherSolltenSieIhreBenutzerIdsGutAufbewahren {
            get {
                return ResourceManager.GetString("RS_DaherSolltenSieIhreBenutzerIdsGutAufbewahren", resourceCulture);
            }
        }
        
        public static string RS_DamitStehtIhnenDieNeueProgrammversionZurVerfuegung {
            get {
                return ResourceManager.GetString("RS_DamitStehtIhnenDieNeueProgrammversionZurVerfuegung", resourceCulture);
            }
        }
        
        public static string RS_DasAbbrechenKannEinigeSekundenDauern {
            get {
                return ResourceManager.GetString("RS_DasAbbrechenKannEinigeSekundenDauern", resourceCulture);
            }
        }
        
        public static string RS_DasErstellenNeuerDatensaetzeIstMöglich {
            get {
                return ResourceManager.GetString("RS_DasErstellenNeuerDatensaetzeIstMöglich", resourceCulture);
            }
        }
        
        public static string RS_DasErstellenNeuerDatensaetzeIstNichtMöglich {
            get {
                return ResourceManager.GetString("RS_DasErstellenNeuerDatensaetzeIstNichtMöglich", resourceCulture);
            }
        }
        
        public static string RS_DasKannDazuFuehren_dassInDenProdukt_undTariflistenEinGgfsGeaenderterDatenbestandDerOnlineDatenbankenNichtKorrektAngezeigtWird {
            get {
                return ResourceManager.GetString("RS_DasKannDazuFuehren_dassInDenProdukt_undTariflistenEinGgfsGeaenderterDatenbestandDerOnlineDatenbankenNichtKorrektAngezeigtWird", resourceCulture);
            }
        }
        
        public static string RS_DasLandHatSichGeaendert {
            get {
                return ResourceManager.GetString("RS_DasLandHatSichGeaendert", resourceCulture);
            }
        }
        
        public static string RS_DasMaterialIstUnterEinerOeffentlicherLizenzVerfuegbar {
            get {
                return ResourceManager.GetString("RS_DasMaterialIstUnterEinerOeffentlicherLizenzVerfuegbar", resourceCulture);
            }
        }
        
        public static string RS_DasPVModulIstNurFuerWechselrichterMitTrafoGeeignetSieHabenEinenTrafolosenWechselrichterAusgewaehlt {
            get {
                return ResourceManager.GetString("RS_DasPVModulIstNurFuerWechselrichterMitTrafoGeeignetSieHabenEinenTrafolosenWechselrichterAusgewaehlt", resourceCulture);
            }
        }
        
        public static string RS_DasSchaltschemaKonnteNichtErstelltWerden {
            get {
                return ResourceManager.GetString("RS_DasSchaltschemaKonnteNichtErstelltWerden", resourceCulture);
            }
        }
        
        public static string RS_DasSuchergebnisLiegtAusserhalbDesSichtbarenBereichs {
            get {
                return ResourceManager.GetString("RS_DasSuchergebnisLiegtAusserhalbDesSichtbarenBereichs", resourceCulture);
            }
        }
        
        public static string RS_DasVerwendeteUnternehmenExistiertNichtInDerDatenbank {
            get {
                return ResourceManager.GetString("RS_DasVerwendeteUnternehmenExistiertNichtInDerDatenbank", resourceCulture);
            }
        }
        
        public static string RS_DasVerwendeteUnternehmenOderDerLeistungsoptimiererExistierenNichtInDerDatenbank {
            get {
                return ResourceManager.GetString("RS_DasVerwendeteUnternehmenOderDerLeistungsoptimiererExistierenNichtInDerDatenbank", resourceCulture);
            }
        }
        
        public static string RS_DasVerwendeteUnternehmenOderDieBatterieExistierenNichtInDerDatenbank {
            get {
                return ResourceManager.GetString("RS_DasVerwendeteUnternehmenOderDieBatterieExistierenNichtInDerDatenbank", resourceCulture);
            }
        }
        
        public static string RS_DasZuruecksetzenHatKeineAuswirkungAufGespeicherteProjekte {
            get {
                return ResourceManager.GetString("RS_DasZuruecksetzenHatKeineAuswirkungAufGespeicherteProjekte", resourceCulture);
            }
        }
        
        public static string RS_Datei {
            get {
                return ResourceManager.GetString("RS_Datei", resourceCulture);
            }
        }
        
        public static string RS_Datei_nicht_gefunden {
            get {
                return ResourceManager.GetString("RS_Datei_nicht_gefunden", resourceCulture);
            }
        }
        
        public static string RS_DateiGeoeffnet {
            get {
                return ResourceManager.GetString("RS_DateiGeoeffnet", resourceCulture);
            }
        }
        
        public static string RS_DateiKorrupt {
            get {
                return ResourceManager.GetString("RS_DateiKorrupt", resourceCulture);
            }
        }
        
        public static string RS_DateiNachExportOeffnen {
            get {
                return ResourceManager.GetString("RS_DateiNachExportOeffnen", resourceCulture);
            }
        }
        
        public static string RS_Dateiname {
            get {
                return ResourceManager.GetString("RS_Dateiname", resourceCulture);
            }
        }
        
        public static string RS_DateiNichtVorhanden {
            get {
                return ResourceManager.GetString("RS_DateiNichtVorhanden", resourceCulture);
            }
        }
        
        public static string RS_Dateipfad {
            get {
                return ResourceManager.GetString("RS_Dateipfad", resourceCulture);
            }
        }
        
        public static string RS_Datenbanken {
            get {
                return ResourceManager.GetString("RS_Datenbanken", resourceCulture);
            }
        }
        
        public static string RS_DatenbankenSdfSdfAccessDatenbankenMdbMdb {
            get {
                return ResourceManager.GetString("RS_DatenbankenSdfSdfAccessDatenbankenMdbMdb", resourceCulture);
            }
        }
        
        public static string RS_Datenbankenzugriff {
            get {
                return ResourceManager.GetString("RS_Datenbankenzugriff", resourceCulture);
            }
        }
        
        public static string RS_DatenbankErfolgreichImportiert {
            get {
                return ResourceManager.GetString("RS_DatenbankErfolgreichImportiert", resourceCulture);
            }
        }
        
        public static string RS_Datenbankimport {
            get {
                return ResourceManager.GetString("RS_Datenbankimport", resourceCulture);
            }
        }
        
        public static string RS_DatenbankKorrupt {
            get {
                return ResourceManager.GetString("RS_DatenbankKorrupt", resourceCulture);
            }
        }
        
        public static string RS_DatenbankUpdate {
            get {
                return ResourceManager.GetString("RS_DatenbankUpdate", resourceCulture);
            }
        }
        
        public static string RS_DatenbankverbindungInstabil {
            get {
                return ResourceManager.GetString("RS_DatenbankverbindungInstabil", resourceCulture);
            }
        }
        
        public static string RS_DatenblattBatterie {
            get {
                return ResourceManager.GetString("RS_DatenblattBatterie", resourceCulture);
            }
        }
        
        public static string RS_DatenblattBatterieSystem {
            get {
                return ResourceManager.GetString("RS_DatenblattBatterieSystem", resourceCulture);
            }
        }
        
        public static string RS_DatenblattBatterieWR {
            get {
                return ResourceManager.GetString("RS_DatenblattBatterieWR", resourceCulture);
            }
        }
        
        public static string RS_DatenblattElektrofahrzeug {
            get {
                return ResourceManager.GetString("RS_DatenblattElektrofahrzeug", resourceCulture);
            }
        }
        
        public static string RS_DatenblätterAnzeigen {
            get {
                return ResourceManager.GetString("RS_DatenblätterAnzeigen", resourceCulture);
            }
        }
        
        public static string RS_DatenblattLeistungsoptimierer {
            get {
                return ResourceManager.GetString("RS_DatenblattLeistungsoptimierer", resourceCulture);
            }
        }
        
        public static string RS_DatenblattPVModulAnzeigen {
            get {
                return ResourceManager.GetString("RS_DatenblattPVModulAnzeigen", resourceCulture);
            }
        }
        
        public static string RS_DatenblattWechselrichterAnzeigen {
            get {
                return ResourceManager.GetString("RS_DatenblattWechselrichterAnzeigen", resourceCulture);
            }
        }
        
        public static string RS_DatenblattZusatzgen {
            get {
                return ResourceManager.GetString("RS_DatenblattZusatzgen", resourceCulture);
            }
        }
        
        public static string RS_DatenErfolgreichImportiert {
            get {
                return ResourceManager.GetString("RS_DatenErfolgreichImportiert", resourceCulture);
            }
        }
        
        public static string RS_DatenlizenzDeutschlandNamensnennungVersion2 {
            get {
                return ResourceManager.GetString("RS_DatenlizenzDeutschlandNamensnennungVersion2", resourceCulture);
            }
        }
        
        public static string RS_DatenquelleBezirksregierungKoeln {
            get {
                return ResourceManager.GetString("RS_DatenquelleBezirksregierungKoeln", resourceCulture);
            }
        }
        
        public static string RS_DatenquelleBundesamtFuerLandestopografie {
            get {
                return ResourceManager.GetString("RS_DatenquelleBundesamtFuerLandestopografie", resourceCulture);
            }
        }
        
        public static string RS_DatenquelleLandTirol {
            get {
                return ResourceManager.GetString("RS_DatenquelleLandTirol", resourceCulture);
            }
        }
        
        public static string RS_Datenquellen {
            get {
                return ResourceManager.GetString("RS_Datenquellen", resourceCulture);
            }
        }
        
        public static string RS_DatenquelleStadtWien {
            get {
                return ResourceManager.GetString("RS_DatenquelleStadtWien", resourceCulture);
            }
        }
        
        public static string RS_Datenreihe {
            get {
                return ResourceManager.GetString("RS_Datenreihe", resourceCulture);
            }
        }
        
        public static string rs_Datenreihen_auswählen {
            get {
                return ResourceManager.GetString("rs_Datenreihen_auswählen", resourceCulture);
            }
        }
        
        public static string RS_DatensaetzeDieAusDenOnlineDatenbankenBezogenWurden_werdenImCachezwischengespeichert {
            get {
                return ResourceManager.GetString("RS_DatensaetzeDieAusDenOnlineDatenbankenBezogenWurden_werdenImCachezwischengespeichert", resourceCulture);
            }
        }
        
        public static string RS_DatensatzBereitsVorhanden {
            get {
                return ResourceManager.GetString("RS_DatensatzBereitsVorhanden", resourceCulture);
            }
        }
        
        public static string RS_DatensatzMitGleicherBezeichnung {
            get {
                return ResourceManager.GetString("RS_DatensatzMitGleicherBezeichnung", resourceCulture);
            }
        }
        
        public static string RS_Datenschutzerklaerung {
            get {
                return ResourceManager.GetString("RS_Datenschutzerklaerung", resourceCulture);
            }
        }
        
        public static string RS_DatenschutzerklaerungLink {
            get {
                return ResourceManager.GetString("RS_DatenschutzerklaerungLink", resourceCulture);
            }
        }
        
        public static string RS_DatumInbetriebnahme {
            get {
                return ResourceManager.GetString("RS_DatumInbetriebnahme", resourceCulture);
            }
        }
        
        public static string RS_Dauer {
            get {
                return ResourceManager.GetString("RS_Dauer", resourceCulture);
            }
        }
        
        public static string RS_DauerInH {
            get {
                return ResourceManager.GetString("RS_DauerInH", resourceCulture);
            }
        }
        
        public static string RS_Dauerleistung {
            get {
                return ResourceManager.GetString("RS_Dauerleistung", resourceCulture);
            }
        }
        
        public static string RS_Dauerverbraucher {
            get {
                return ResourceManager.GetString("RS_Dauerverbraucher", resourceCulture);
            }
        }
        
        public static string RS_DavonSolar {
            get {
                return ResourceManager.GetString("RS_DavonSolar", resourceCulture);
            }
        }
        
        public static string RS_DbStatus {
            get {
                return ResourceManager.GetString("RS_DbStatus", resourceCulture);
            }
        }
        
        public static string RS_DC_Leistung_kW {
            get {
                return ResourceManager.GetString("RS_DC_Leistung_kW", resourceCulture);
            }
        }
        
        public static string RS_DC_Leitung {
            get {
                return ResourceManager.GetString("RS_DC_Leitung", resourceCulture);
            }
        }
        
        public static string RS_DC_TopologieProMPPTracker {
            get {
                return ResourceManager.GetString("RS_DC_TopologieProMPPTracker", resourceCulture);
            }
        }
        
        public static string RS_DC_Trennschalter {
            get {
                return ResourceManager.GetString("RS_DC_Trennschalter", resourceCulture);
            }
        }
        
        public static string RS_DcCcs {
            get {
                return ResourceManager.GetString("RS_DcCcs", resourceCulture);
            }
        }
        
        public static string RS_DcChademo {
            get {
                return ResourceManager.GetString("RS_DcChademo", resourceCulture);
            }
        }
        
        public static string RS_DcGekoppelteBatSysUnd3DWechselrichter {
            get {
                return ResourceManager.GetString("RS_DcGekoppelteBatSysUnd3DWechselrichter", resourceCulture);
            }
        }
        
        public static string RS_DcGekoppelteBatteriesystemeAn3DWRTooltip {
            get {
                return ResourceManager.GetString("RS_DcGekoppelteBatteriesystemeAn3DWRTooltip", resourceCulture);
            }
        }
        
        public static string Rs_DcGesamtverlustDachparallel {
            get {
                return ResourceManager.GetString("Rs_DcGesamtverlustDachparallel", resourceCulture);
            }
        }
        
        public static string RS_DCHauptleitung {
            get {
                return ResourceManager.GetString("RS_DCHauptleitung", resourceCulture);
            }
        }
        
        public static string RS_DcKopplungGen {
            get {
                return ResourceManager.GetString("RS_DcKopplungGen", resourceCulture);
            }
        }
        
        public static string RS_DcKopplungZwischenkreis {
            get {
                return ResourceManager.GetString("RS_DcKopplungZwischenkreis", resourceCulture);
            }
        }
        
        public static string RS_DCNennleistung {
            get {
                return ResourceManager.GetString("RS_DCNennleistung", resourceCulture);
            }
        }
        
        public static string RS_DCNennleistungInKw {
            get {
                return ResourceManager.GetString("RS_DCNennleistungInKw", resourceCulture);
            }
        }
        
        public static string RS_DCNennleistungInW {
            get {
                return ResourceManager.GetString("RS_DCNennleistungInW", resourceCulture);
            }
        }
        
        public static string RS_DCNennspannung {
            get {
                return ResourceManager.GetString("RS_DCNennspannung", resourceCulture);
            }
        }
        
        public static string RS_DCNennSpannungInV {
            get {
                return ResourceManager.GetString("RS_DCNennSpannungInV", resourceCulture);
            }
        }
        
        public static string RS_DCTrennerSeparat {
            get {
                return ResourceManager.GetString("RS_DCTrennerSeparat", resourceCulture);
            }
        }
        
        public static string RS_dd_MM {
            get {
                return ResourceManager.GetString("RS_dd_MM", resourceCulture);
            }
        }
        
        public static string RS_De_Brandenburg {
            get {
                return ResourceManager.GetString("RS_De_Brandenburg", resourceCulture);
            }
        }
        
        public static string RS_De_Stuttgart {
            get {
                return ResourceManager.GetString("RS_De_Stuttgart", resourceCulture);
            }
        }
        
        public static string RS_De_Webatlas {
            get {
                return ResourceManager.GetString("RS_De_Webatlas", resourceCulture);
            }
        }
        
        public static string RS_DeckungDesGesamtVerbrauchs {
            get {
                return ResourceManager.GetString("RS_DeckungDesGesamtVerbrauchs", resourceCulture);
            }
        }
        
        public static string RS_DeckungDesVerbrauchs {
            get {
                return ResourceManager.GetString("RS_DeckungDesVerbrauchs", resourceCulture);
            }
        }
        
        public static string RS_DefaultEinspeisetarif {
            get {
                return ResourceManager.GetString("RS_DefaultEinspeisetarif", resourceCulture);
            }
        }
        
        public static string RS_DegradationAbfallend {
            get {
                return ResourceManager.GetString("RS_DegradationAbfallend", resourceCulture);
            }
        }
        
        public static string RS_DegradationFuerAlleUebernehmen {
            get {
                return ResourceManager.GetString("RS_DegradationFuerAlleUebernehmen", resourceCulture);
            }
        }
        
        public static string RS_DegradationInDenErstenJahren {
            get {
                return ResourceManager.GetString("RS_DegradationInDenErstenJahren", resourceCulture);
            }
        }
        
        public static string RS_DegradierteNetzeinspeisungImErstenJahr {
            get {
                return ResourceManager.GetString("RS_DegradierteNetzeinspeisungImErstenJahr", resourceCulture);
            }
        }
        
        public static string RS_DegressiveAbschreibung {
            get {
                return ResourceManager.GetString("RS_DegressiveAbschreibung", resourceCulture);
            }
        }
        
        public static string RS_DemoClimate {
            get {
                return ResourceManager.GetString("RS_DemoClimate", resourceCulture);
            }
        }
        
        public static string RS_Der_maximale_Leistungsunterschied_zwischen_den_Strängen_von__0____überschritten {
            get {
                return ResourceManager.GetString("RS_Der_maximale_Leistungsunterschied_zwischen_den_Strängen_von__0____überschritten", resourceCulture);
            }
        }
        
        public static string RS_Der_Optimizer__0__darf_nur_zusammen_mit_ZalbeRa_Wechselrichtern_eingesetzt_werden {
            get {
                return ResourceManager.GetString("RS_Der_Optimizer__0__darf_nur_zusammen_mit_ZalbeRa_Wechselrichtern_eingesetzt_werden", resourceCulture);
            }
        }
        
        public static string RS_Der_Optimizer__0__ist_nicht_mit_dem_gewählten_Wechselrichter_kompatibel {
            get {
                return ResourceManager.GetString("RS_Der_Optimizer__0__ist_nicht_mit_dem_gewählten_Wechselrichter_kompatibel", resourceCulture);
            }
        }
        
        public static string RS_DerBatterietypHatSichGeaendert {
            get {
                return ResourceManager.GetString("RS_DerBatterietypHatSichGeaendert", resourceCulture);
            }
        }
        
        public static string RS_DerBifazilitaetsfaktorHatSichGeaendert {
            get {
                return ResourceManager.GetString("RS_DerBifazilitaetsfaktorHatSichGeaendert", resourceCulture);
            }
        }
        
        public static string RS_DerCacheWurdeErfolgreichGeleert {
            get {
                return ResourceManager.GetString("RS_DerCacheWurdeErfolgreichGeleert", resourceCulture);
            }
        }
        
        public static string RS_DerDatensatzInVersion_ExistiertBereits {
            get {
                return ResourceManager.GetString("RS_DerDatensatzInVersion_ExistiertBereits", resourceCulture);
            }
        }
        
        public static string RS_DerDatensatzIstEinUntergeortneterDatensatzVonAnderenDatensaetzen {
            get {
                return ResourceManager.GetString("RS_DerDatensatzIstEinUntergeortneterDatensatzVonAnderenDatensaetzen", resourceCulture);
            }
        }
        
        public static string RS_DerDatensatzIstUngueltig {
            get {
                return ResourceManager.GetString("RS_DerDatensatzIstUngueltig", resourceCulture);
            }
        }
        
        public static string RS_DerDatensatzKannNichtGeloeschtWerdenDaErImProjektVerwendetWird {
            get {
                return ResourceManager.GetString("RS_DerDatensatzKannNichtGeloeschtWerdenDaErImProjektVerwendetWird", resourceCulture);
            }
        }
        
        public static string RS_DerDatensatzKonnteNichtGeladenWerden {
            get {
                return ResourceManager.GetString("RS_DerDatensatzKonnteNichtGeladenWerden", resourceCulture);
            }
        }
        
        public static string RS_DerDatensatzKonnteNichtGeloeschtWerden {
            get {
                return ResourceManager.GetString("RS_DerDatensatzKonnteNichtGeloeschtWerden", resourceCulture);
            }
        }
    }
}
