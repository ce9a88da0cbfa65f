namespace BravoMex.Infrastructure.Resources.Properties {
    
    
    public partial class Resources {
        
        public static string RS_Autonomiezeit {
            get {
                return ResourceManager.GetString("RS_Autonomiezeit", resourceCulture);
            }
        }
        
        public static string RS_Azimut {
            get {
                return ResourceManager.GetString("RS_Azimut", resourceCulture);
            }
        }
        
        public static string RS_Backsheet {
            get {
                return ResourceManager.GetString("RS_Backsheet", resourceCulture);
            }
        }
        
        public static string RS_Barwerte {
            get {
                return ResourceManager.GetString("RS_Barwerte", resourceCulture);
            }
        }
        
        public static string RS_Basisdaten {
            get {
                return ResourceManager.GetString("RS_Basisdaten", resourceCulture);
            }
        }
        
        public static string RS_Batterie {
            get {
                return ResourceManager.GetString("RS_Batterie", resourceCulture);
            }
        }
        
        public static string RS_Batterieaufladung {
            get {
                return ResourceManager.GetString("RS_Batterieaufladung", resourceCulture);
            }
        }
        
        public static string RS_BatterieAuswaehlen {
            get {
                return ResourceManager.GetString("RS_BatterieAuswaehlen", resourceCulture);
            }
        }
        
        public static string RS_BatterieAuswahl {
            get {
                return ResourceManager.GetString("RS_BatterieAuswahl", resourceCulture);
            }
        }
        
        public static string RS_BatteriedatenDC {
            get {
                return ResourceManager.GetString("RS_BatteriedatenDC", resourceCulture);
            }
        }
        
        public static string RS_Batterieenergie {
            get {
                return ResourceManager.GetString("RS_Batterieenergie", resourceCulture);
            }
        }
        
        public static string RS_Batterieenergie_zur_Verbrauchsdeckung {
            get {
                return ResourceManager.GetString("RS_Batterieenergie_zur_Verbrauchsdeckung", resourceCulture);
            }
        }
        
        public static string RS_BatterieEntladungInsNetz {
            get {
                return ResourceManager.GetString("RS_BatterieEntladungInsNetz", resourceCulture);
            }
        }
        
        public static string RS_BatterieGross {
            get {
                return ResourceManager.GetString("RS_BatterieGross", resourceCulture);
            }
        }
        
        public static string RS_Batteriekapazitaet {
            get {
                return ResourceManager.GetString("RS_Batteriekapazitaet", resourceCulture);
            }
        }
        
        public static string RS_BatteriekapazitaetC10 {
            get {
                return ResourceManager.GetString("RS_BatteriekapazitaetC10", resourceCulture);
            }
        }
        
        public static string RS_BatteriekapazitaetC10InAh {
            get {
                return ResourceManager.GetString("RS_BatteriekapazitaetC10InAh", resourceCulture);
            }
        }
        
        public static string RS_BatteriekapazitaetInKwh {
            get {
                return ResourceManager.GetString("RS_BatteriekapazitaetInKwh", resourceCulture);
            }
        }
        
        public static string RS_Batteriekonfiguration {
            get {
                return ResourceManager.GetString("RS_Batteriekonfiguration", resourceCulture);
            }
        }
        
        public static string RS_Batterieladung {
            get {
                return ResourceManager.GetString("RS_Batterieladung", resourceCulture);
            }
        }
        
        public static string RS_BatterieLebensdauer {
            get {
                return ResourceManager.GetString("RS_BatterieLebensdauer", resourceCulture);
            }
        }
        
        public static string RS_Batteriemodell {
            get {
                return ResourceManager.GetString("RS_Batteriemodell", resourceCulture);
            }
        }
        
        public static string RS_Batteriemodelle {
            get {
                return ResourceManager.GetString("RS_Batteriemodelle", resourceCulture);
            }
        }
        
        public static string RS_Batterien {
            get {
                return ResourceManager.GetString("RS_Batterien", resourceCulture);
            }
        }
        
        public static string RS_Batterienennspannung {
            get {
                return ResourceManager.GetString("RS_Batterienennspannung", resourceCulture);
            }
        }
        
        public static string RS_BatterienennspannungInV {
            get {
                return ResourceManager.GetString("RS_BatterienennspannungInV", resourceCulture);
            }
        }
        
        public static string RS_Batterieschonbetrieb {
            get {
                return ResourceManager.GetString("RS_Batterieschonbetrieb", resourceCulture);
            }
        }
        
        public static string RS_Batteriespannung {
            get {
                return ResourceManager.GetString("RS_Batteriespannung", resourceCulture);
            }
        }
        
        public static string RS_BatteriespannungObereGrenze {
            get {
                return ResourceManager.GetString("RS_BatteriespannungObereGrenze", resourceCulture);
            }
        }
        
        public static string RS_BatteriespannungUntereGrenze {
            get {
                return ResourceManager.GetString("RS_BatteriespannungUntereGrenze", resourceCulture);
            }
        }
        
        public static string RS_Batteriesystem {
            get {
                return ResourceManager.GetString("RS_Batteriesystem", resourceCulture);
            }
        }
        
        public static string RS_Batteriesysteme {
            get {
                return ResourceManager.GetString("RS_Batteriesysteme", resourceCulture);
            }
        }
        
        public static string RS_BatterieSystemFürAlleÜbernehmen {
            get {
                return ResourceManager.GetString("RS_BatterieSystemFürAlleÜbernehmen", resourceCulture);
            }
        }
        
        public static string RS_Batteriesystemspannung_DC {
            get {
                return ResourceManager.GetString("RS_Batteriesystemspannung_DC", resourceCulture);
            }
        }
        
        public static string RS_BatteriesystemspannungDCInV {
            get {
                return ResourceManager.GetString("RS_BatteriesystemspannungDCInV", resourceCulture);
            }
        }
        
        public static string RS_BatterieSystemWerteEinfuegen {
            get {
                return ResourceManager.GetString("RS_BatterieSystemWerteEinfuegen", resourceCulture);
            }
        }
        
        public static string RS_BatterieSystemWerteKopieren {
            get {
                return ResourceManager.GetString("RS_BatterieSystemWerteKopieren", resourceCulture);
            }
        }
        
        public static string RS_Batteriesytemspannung_passt_nicht {
            get {
                return ResourceManager.GetString("RS_Batteriesytemspannung_passt_nicht", resourceCulture);
            }
        }
        
        public static string RS_Batterietausch {
            get {
                return ResourceManager.GetString("RS_Batterietausch", resourceCulture);
            }
        }
        
        public static string RS_Batterietyp {
            get {
                return ResourceManager.GetString("RS_Batterietyp", resourceCulture);
            }
        }
        
        public static string RS_BatterieVerluste {
            get {
                return ResourceManager.GetString("RS_BatterieVerluste", resourceCulture);
            }
        }
        
        public static string RS_BatterieVerlusteAh {
            get {
                return ResourceManager.GetString("RS_BatterieVerlusteAh", resourceCulture);
            }
        }
        
        public static string RS_Batteriewechselrichter {
            get {
                return ResourceManager.GetString("RS_Batteriewechselrichter", resourceCulture);
            }
        }
        
        public static string RS_BatteriewechselrichterAuswaehlen {
            get {
                return ResourceManager.GetString("RS_BatteriewechselrichterAuswaehlen", resourceCulture);
            }
        }
        
        public static string RS_BatteriewechselrichterAuswahl {
            get {
                return ResourceManager.GetString("RS_BatteriewechselrichterAuswahl", resourceCulture);
            }
        }
        
        public static string RS_BatterieWRplural {
            get {
                return ResourceManager.GetString("RS_BatterieWRplural", resourceCulture);
            }
        }
        
        public static string RS_BatterieZuTagesverbrauch {
            get {
                return ResourceManager.GetString("RS_BatterieZuTagesverbrauch", resourceCulture);
            }
        }
        
        public static string RS_BattSchonB_Stufe {
            get {
                return ResourceManager.GetString("RS_BattSchonB_Stufe", resourceCulture);
            }
        }
        
        public static string RS_BattspannungAußerhalbSpannungsbereichBattWr {
            get {
                return ResourceManager.GetString("RS_BattspannungAußerhalbSpannungsbereichBattWr", resourceCulture);
            }
        }
        
        public static string RS_BattSpSystemMitBattWR {
            get {
                return ResourceManager.GetString("RS_BattSpSystemMitBattWR", resourceCulture);
            }
        }
        
        public static string RS_BattSys_BoostLoadBrauchtHoehereLadeleistung {
            get {
                return ResourceManager.GetString("RS_BattSys_BoostLoadBrauchtHoehereLadeleistung", resourceCulture);
            }
        }
        
        public static string RS_BattVerification_InnenwiderstandZuGross {
            get {
                return ResourceManager.GetString("RS_BattVerification_InnenwiderstandZuGross", resourceCulture);
            }
        }
        
        public static string RS_BattVerification_InnenwiderstandZuKlein {
            get {
                return ResourceManager.GetString("RS_BattVerification_InnenwiderstandZuKlein", resourceCulture);
            }
        }
        
        public static string RS_BattVerification_KapazitaetenNichtKleiner {
            get {
                return ResourceManager.GetString("RS_BattVerification_KapazitaetenNichtKleiner", resourceCulture);
            }
        }
        
        public static string RS_BattVerification_KapazitaetsverlaufUngueltig {
            get {
                return ResourceManager.GetString("RS_BattVerification_KapazitaetsverlaufUngueltig", resourceCulture);
            }
        }
        
        public static string RS_BattVerification_SelbstentladungZuGross {
            get {
                return ResourceManager.GetString("RS_BattVerification_SelbstentladungZuGross", resourceCulture);
            }
        }
        
        public static string RS_BattVerification_SelbstentladungZuKlein {
            get {
                return ResourceManager.GetString("RS_BattVerification_SelbstentladungZuKlein", resourceCulture);
            }
        }
        
        public static string RS_BattVerification_Zellspannung {
            get {
                return ResourceManager.GetString("RS_BattVerification_Zellspannung", resourceCulture);
            }
        }
        
        public static string RS_BattVerification_Zellspannung2 {
            get {
                return ResourceManager.GetString("RS_BattVerification_Zellspannung2", resourceCulture);
            }
        }
        
        public static string RS_Bauart {
            get {
                return ResourceManager.GetString("RS_Bauart", resourceCulture);
            }
        }
        
        public static string RS_Bearbeiten {
            get {
                return ResourceManager.GetString("RS_Bearbeiten", resourceCulture);
            }
        }
        
        public static string RS_BearbeiterIn {
            get {
                return ResourceManager.GetString("RS_BearbeiterIn", resourceCulture);
            }
        }
        
        public static string RS_Beenden {
            get {
                return ResourceManager.GetString("RS_Beenden", resourceCulture);
            }
        }
        
        public static string RS_BeforeSolarSystem {
            get {
                return ResourceManager.GetString("RS_BeforeSolarSystem", resourceCulture);
            }
        }
        
        public static string RS_Beginn {
            get {
                return ResourceManager.GetString("RS_Beginn", resourceCulture);
            }
        }
        
        public static string RS_BeheizteFlaeche {
            get {
                return ResourceManager.GetString("RS_BeheizteFlaeche", resourceCulture);
            }
        }
        
        public static string RS_Bei_unterschiedlichen_Tarifzeiten_kann_die_Mindestmenge_nicht_in_kWh_Monat_angegeben_werden {
            get {
                return ResourceManager.GetString("RS_Bei_unterschiedlichen_Tarifzeiten_kann_die_Mindestmenge_nicht_in_kWh_Monat_angegeben_werden", resourceCulture);
            }
        }
        
        public static string RS_Bei3DPlanung_ErtragsminderungDurchAbschattungBerechnen_Erfordert2Simulationen {
            get {
                return ResourceManager.GetString("RS_Bei3DPlanung_ErtragsminderungDurchAbschattungBerechnen_Erfordert2Simulationen", resourceCulture);
            }
        }
        
        public static string RS_BeiDaemmerung {
            get {
                return ResourceManager.GetString("RS_BeiDaemmerung", resourceCulture);
            }
        }
        
        public static string RS_BeiDCgekoppeltenSystemenMax1WR {
            get {
                return ResourceManager.GetString("RS_BeiDCgekoppeltenSystemenMax1WR", resourceCulture);
            }
        }
        
        public static string RS_BeiDerWechselrichterverschaltungIstEinProblemAufgetreten {
            get {
                return ResourceManager.GetString("RS_BeiDerWechselrichterverschaltungIstEinProblemAufgetreten", resourceCulture);
            }
        }
        
        public static string RS_BeiGedrueckerStrgTasteWerdenAuchDieJeweiligenUnterknotenAktiviertDeaktiviert {
            get {
                return ResourceManager.GetString("RS_BeiGedrueckerStrgTasteWerdenAuchDieJeweiligenUnterknotenAktiviertDeaktiviert", resourceCulture);
            }
        }
        
        public static string RS_BeiKonstanterEinstrahlung {
            get {
                return ResourceManager.GetString("RS_BeiKonstanterEinstrahlung", resourceCulture);
            }
        }
        
        public static string RS_BeiKonstanterTemperatur {
            get {
                return ResourceManager.GetString("RS_BeiKonstanterTemperatur", resourceCulture);
            }
        }
        
        public static string RS_BeimErzeugenDesLiniendiagrammsIstEinProblemAufgetreten {
            get {
                return ResourceManager.GetString("RS_BeimErzeugenDesLiniendiagrammsIstEinProblemAufgetreten", resourceCulture);
            }
        }
        
        public static string RS_BeimKlickAufOkWerdenDieSummenAufJeweils100ProzentNormiert {
            get {
                return ResourceManager.GetString("RS_BeimKlickAufOkWerdenDieSummenAufJeweils100ProzentNormiert", resourceCulture);
            }
        }
        
        public static string RS_BeiModulwechselrichternUndLeistungsoptimierernWerdenKeineMismatchingverlusteBeruecksichtigt {
            get {
                return ResourceManager.GetString("RS_BeiModulwechselrichternUndLeistungsoptimierernWerdenKeineMismatchingverlusteBeruecksichtig" +
                        "t", resourceCulture);
            }
        }
        
        public static string RS_BeimSendenDerEmailIstEinFehlerAufgetreten {
            get {
                return ResourceManager.GetString("RS_BeimSendenDerEmailIstEinFehlerAufgetreten", resourceCulture);
            }
        }
        
        public static string RS_Beispielprojekt {
            get {
                return ResourceManager.GetString("RS_Beispielprojekt", resourceCulture);
            }
        }
        
        public static string RS_Beispielprojekte {
            get {
                return ResourceManager.GetString("RS_Beispielprojekte", resourceCulture);
            }
        }
        
        public static string RS_BeiTruebemWetter {
            get {
                return ResourceManager.GetString("RS_BeiTruebemWetter", resourceCulture);
            }
        }
        
        public static string RS_BeiVerbrauchsabhaengigemArbeitspreis {
            get {
                return ResourceManager.GetString("RS_BeiVerbrauchsabhaengigemArbeitspreis", resourceCulture);
            }
        }
        
        public static string RS_beiVoelligerDunkelheit {
            get {
                return ResourceManager.GetString("RS_beiVoelligerDunkelheit", resourceCulture);
            }
        }
        
        public static string RS_BelegteBauwerkeAnzeigen {
            get {
                return ResourceManager.GetString("RS_BelegteBauwerkeAnzeigen", resourceCulture);
            }
        }
        
        public static string RS_Belegungsfeld {
            get {
                return ResourceManager.GetString("RS_Belegungsfeld", resourceCulture);
            }
        }
        
        public static string RS_Bemassungen {
            get {
                return ResourceManager.GetString("RS_Bemassungen", resourceCulture);
            }
        }
        
        public static string RS_Bemassungsplan {
            get {
                return ResourceManager.GetString("RS_Bemassungsplan", resourceCulture);
            }
        }
        
        public static string RS_Benutzer {
            get {
                return ResourceManager.GetString("RS_Benutzer", resourceCulture);
            }
        }
        
        public static string RS_Benutzerdaten {
            get {
                return ResourceManager.GetString("RS_Benutzerdaten", resourceCulture);
            }
        }
        
        public static string RS_Benutzerdaten_eingeben {
            get {
                return ResourceManager.GetString("RS_Benutzerdaten_eingeben", resourceCulture);
            }
        }
        
        public static string RS_Benutzerdefiniert {
            get {
                return ResourceManager.GetString("RS_Benutzerdefiniert", resourceCulture);
            }
        }
        
        public static string RS_BenutzerId {
            get {
                return ResourceManager.GetString("RS_BenutzerId", resourceCulture);
            }
        }
        
        public static string RS_BenutzerIDAusDateiImportieren {
            get {
                return ResourceManager.GetString("RS_BenutzerIDAusDateiImportieren", resourceCulture);
            }
        }
        
        public static string RS_BenutzerIDHinzufügen {
            get {
                return ResourceManager.GetString("RS_BenutzerIDHinzufügen", resourceCulture);
            }
        }
        
        public static string RS_BenutzerIDLoeschen {
            get {
                return ResourceManager.GetString("RS_BenutzerIDLoeschen", resourceCulture);
            }
        }
        
        public static string RS_BenutzerIdsPerEmailSenden {
            get {
                return ResourceManager.GetString("RS_BenutzerIdsPerEmailSenden", resourceCulture);
            }
        }
        
        public static string RS_BenutzerIdVerwaltung {
            get {
                return ResourceManager.GetString("RS_BenutzerIdVerwaltung", resourceCulture);
            }
        }
        
        public static string RS_Benutzername {
            get {
                return ResourceManager.GetString("RS_Benutzername", resourceCulture);
            }
        }
        
        public static string RS_Benutzung {
            get {
                return ResourceManager.GetString("RS_Benutzung", resourceCulture);
            }
        }
        
        public static string RS_berechnet {
            get {
                return ResourceManager.GetString("RS_berechnet", resourceCulture);
            }
        }
        
        public static string RS_BerechnungAbschattungsverluste {
            get {
                return ResourceManager.GetString("RS_BerechnungAbschattungsverluste", resourceCulture);
            }
        }
        
        public static string RS_BerechnungDesKabelquerschnittesFuerKabelverlusteKleiner1Prozent {
            get {
                return ResourceManager.GetString("RS_BerechnungDesKabelquerschnittesFuerKabelverlusteKleiner1Prozent", resourceCulture);
            }
        }
        
        public static string RS_Bereitschaftspolizei30000m2 {
            get {
                return ResourceManager.GetString("RS_Bereitschaftspolizei30000m2", resourceCulture);
            }
        }
        
        public static string RS_BereitsVorhandenerDatensatz {
            get {
                return ResourceManager.GetString("RS_BereitsVorhandenerDatensatz", resourceCulture);
            }
        }
        
        public static string RS_Beschreibung {
            get {
                return ResourceManager.GetString("RS_Beschreibung", resourceCulture);
            }
        }
        
        public static string RS_Beschriftung {
            get {
                return ResourceManager.GetString("RS_Beschriftung", resourceCulture);
            }
        }
        
        public static string rs_Bestaetigung {
            get {
                return ResourceManager.GetString("rs_Bestaetigung", resourceCulture);
            }
        }
        
        public static string RS_Bestellschein {
            get {
                return ResourceManager.GetString("RS_Bestellschein", resourceCulture);
            }
        }
        
        public static string RS_BestellscheinUrl {
            get {
                return ResourceManager.GetString("RS_BestellscheinUrl", resourceCulture);
            }
        }
        
        public static string RS_Betrachtungszeitraum {
            get {
                return ResourceManager.GetString("RS_Betrachtungszeitraum", resourceCulture);
            }
        }
        
        public static string RS_Betriebsart {
            get {
                return ResourceManager.GetString("RS_Betriebsart", resourceCulture);
            }
        }
        
        public static string RS_Betriebskosten {
            get {
                return ResourceManager.GetString("RS_Betriebskosten", resourceCulture);
            }
        }
        
        public static string RS_Betriebssystem {
            get {
                return ResourceManager.GetString("RS_Betriebssystem", resourceCulture);
            }
        }
        
        public static string RS_Betriebszeiten {
            get {
                return ResourceManager.GetString("RS_Betriebszeiten", resourceCulture);
            }
        }
        
        public static string rs_Bezeichnung {
            get {
                return ResourceManager.GetString("rs_Bezeichnung", resourceCulture);
            }
        }
        
        public static string RS_Bezugsflaeche_m2 {
            get {
                return ResourceManager.GetString("RS_Bezugsflaeche_m2", resourceCulture);
            }
        }
        
        public static string RS_Bezugstarif {
            get {
                return ResourceManager.GetString("RS_Bezugstarif", resourceCulture);
            }
        }
        
        public static string RS_Bezugstarife {
            get {
                return ResourceManager.GetString("RS_Bezugstarife", resourceCulture);
            }
        }
        
        public static string RS_BezugstarifeNichtUebernommen {
            get {
                return ResourceManager.GetString("RS_BezugstarifeNichtUebernommen", resourceCulture);
            }
        }
        
        public static string RS_Bezugszeitraum {
            get {
                return ResourceManager.GetString("RS_Bezugszeitraum", resourceCulture);
            }
        }
        
        public static string RS_BifazialitaetsFaktor {
            get {
                return ResourceManager.GetString("RS_BifazialitaetsFaktor", resourceCulture);
            }
        }
        
        public static string RS_BifazialitaetsFaktorInProzent {
            get {
                return ResourceManager.GetString("RS_BifazialitaetsFaktorInProzent", resourceCulture);
            }
        }
        
        public static string RS_BifazialNurMitEntsprechendemModulUndEinbausituation {
            get {
                return ResourceManager.GetString("RS_BifazialNurMitEntsprechendemModulUndEinbausituation", resourceCulture);
            }
        }
        
        public static string RS_Bilanzierung_Einspeisekonzept {
            get {
                return ResourceManager.GetString("RS_Bilanzierung_Einspeisekonzept", resourceCulture);
            }
        }
        
        public static string RS_Bis {
            get {
                return ResourceManager.GetString("RS_Bis", resourceCulture);
            }
        }
        
        public static string RS_BitteAktualisierenSieDieMeteoSynModulDatenbank {
            get {
                return ResourceManager.GetString("RS_BitteAktualisierenSieDieMeteoSynModulDatenbank", resourceCulture);
            }
        }
        
        public static string RS_BitteBeachtenDerCashflowBeinhaltetNichtMehrEinJahrMehrAlsImBezugszeitraumAngegeben {
            get {
                return ResourceManager.GetString("RS_BitteBeachtenDerCashflowBeinhaltetNichtMehrEinJahrMehrAlsImBezugszeitraumAngegeben", resourceCulture);
            }
        }
        
        public static string RS_BitteBezugstarifPruefen {
            get {
                return ResourceManager.GetString("RS_BitteBezugstarifPruefen", resourceCulture);
            }
        }
        
        public static string RS_BitteEinspeisetarifAuswaehlen {
            get {
                return ResourceManager.GetString("RS_BitteEinspeisetarifAuswaehlen", resourceCulture);
            }
        }
        
        public static string RS_BitteEinspeisetarifPruefen {
            get {
                return ResourceManager.GetString("RS_BitteEinspeisetarifPruefen", resourceCulture);
            }
        }
        
        public static string RS_BitteInbetriebnahmePruefen {
            get {
                return ResourceManager.GetString("RS_BitteInbetriebnahmePruefen", resourceCulture);
            }
        }
        
        public static string RS_BitteInstallierenSieDasMeteoSynModul {
            get {
                return ResourceManager.GetString("RS_BitteInstallierenSieDasMeteoSynModul", resourceCulture);
            }
        }
        
        public static string RS_BitteInstallierenSieDieKlimadaten {
            get {
                return ResourceManager.GetString("RS_BitteInstallierenSieDieKlimadaten", resourceCulture);
            }
        }
        
        public static string RS_BitteKontaktierenSieUnserVertriebsteamUnter_sales_bravomex_com_umEinAngebotFuerDieAktuelleProgrammversionZuErhalten {
            get {
                return ResourceManager.GetString("RS_BitteKontaktierenSieUnserVertriebsteamUnter_sales_bravomex_com_umEinAngebotFuerDieAktuelleProgrammversionZuErhalten", resourceCulture);
            }
        }
        
        public static string rs_BitteNetMeteringtarifPruefen {
            get {
                return ResourceManager.GetString("rs_BitteNetMeteringtarifPruefen", resourceCulture);
            }
        }
        
        public static string RS_BitteNurEinDiagrammSelektieren {
            get {
                return ResourceManager.GetString("RS_BitteNurEinDiagrammSelektieren", resourceCulture);
            }
        }
        
        public static string RS_BittePruefen {
            get {
                return ResourceManager.GetString("RS_BittePruefen", resourceCulture);
            }
        }
        
        public static string RS_BittePruefenSieDieHerstellerVorgaben {
            get {
                return ResourceManager.GetString("RS_BittePruefenSieDieHerstellerVorgaben", resourceCulture);
            }
        }
        
        public static string RS_BittePruefenSieDieVerbindungZumLizenzserver {
            get {
                return ResourceManager.GetString("RS_BittePruefenSieDieVerbindungZumLizenzserver", resourceCulture);
            }
        }
        
        public static string RS_BittePruefenSieEinspeisetarifAnwendungsGueltigkeit {
            get {
                return ResourceManager.GetString("RS_BittePruefenSieEinspeisetarifAnwendungsGueltigkeit", resourceCulture);
            }
        }
        
        public static string RS_BittePruefenSieEinspeisetarifAuszahlungsGueltigkeit {
            get {
                return ResourceManager.GetString("RS_BittePruefenSieEinspeisetarifAuszahlungsGueltigkeit", resourceCulture);
            }
        }
        
        public static string RS_BitteRichtenSieFolgendeAusnahmenInIhremAntivirusprogrammEin {
            get {
                return ResourceManager.GetString("RS_BitteRichtenSieFolgendeAusnahmenInIhremAntivirusprogrammEin", resourceCulture);
            }
        }
        
        public static string RS_BitteSorgenFuerAusreichendVerfuegbarenSpeicherplatzAufDemDatentraeger {
            get {
                return ResourceManager.GetString("RS_BitteSorgenFuerAusreichendVerfuegbarenSpeicherplatzAufDemDatentraeger", resourceCulture);
            }
        }
        
        public static string RS_BitteStellenSieSicherDassDieBenoetigtenDateienAufIhremRechnerVorhandenSind {
            get {
                return ResourceManager.GetString("RS_BitteStellenSieSicherDassDieBenoetigtenDateienAufIhremRechnerVorhandenSind", resourceCulture);
            }
        }
        
        public static string RS_BitteUeberpruefenSieDenTarif {
            get {
                return ResourceManager.GetString("RS_BitteUeberpruefenSieDenTarif", resourceCulture);
            }
        }
        
        public static string RS_BitteUeberprüfenSieIhreInternetverbindung {
            get {
                return ResourceManager.GetString("RS_BitteUeberprüfenSieIhreInternetverbindung", resourceCulture);
            }
        }
        
        public static string RS_BitteUmUeberpruefungFolgenderParameterDieNichtAusPandateiStammen {
            get {
                return ResourceManager.GetString("RS_BitteUmUeberpruefungFolgenderParameterDieNichtAusPandateiStammen", resourceCulture);
            }
        }
        
        public static string RS_BitteUmUeberpruefungFolgenderParameterDieVonPvsolBerechnetWurden {
            get {
                return ResourceManager.GetString("RS_BitteUmUeberpruefungFolgenderParameterDieVonPvsolBerechnetWurden", resourceCulture);
            }
        }
        
        public static string RS_BitteWaehlenSieEineGeeigneteDatenbankAus {
            get {
                return ResourceManager.GetString("RS_BitteWaehlenSieEineGeeigneteDatenbankAus", resourceCulture);
            }
        }
        
        public static string RS_BitteWaehlenSieEinProjektAus {
            get {
                return ResourceManager.GetString("RS_BitteWaehlenSieEinProjektAus", resourceCulture);
            }
        }
        
        public static string RS_BitteWarten {
            get {
                return ResourceManager.GetString("RS_BitteWarten", resourceCulture);
            }
        }
        
        public static string RS_BitteWartenSie_DieDatenbankWirdAktualisiert {
            get {
                return ResourceManager.GetString("RS_BitteWartenSie_DieDatenbankWirdAktualisiert", resourceCulture);
            }
        }
        
        public static string RS_Blatt {
            get {
                return ResourceManager.GetString("RS_Blatt", resourceCulture);
            }
        }
        
        public static string RS_BleiSaeure {
            get {
                return ResourceManager.GetString("RS_BleiSaeure", resourceCulture);
            }
        }
        
        public static string RS_BleiSaeure_RS_Geschlossen {
            get {
                return ResourceManager.GetString("RS_BleiSaeure_RS_Geschlossen", resourceCulture);
            }
        }
        
        public static string RS_BleiSaeure_RS_Verschlossen_AGM {
            get {
                return ResourceManager.GetString("RS_BleiSaeure_RS_Verschlossen_AGM", resourceCulture);
            }
        }
        
        public static string RS_BleiSaeure_RS_Verschlossen_Gel {
            get {
                return ResourceManager.GetString("RS_BleiSaeure_RS_Verschlossen_Gel", resourceCulture);
            }
        }
        
        public static string RS_Blocks {
            get {
                return ResourceManager.GetString("RS_Blocks", resourceCulture);
            }
        }
        
        public static string RS_BrasilCentroOeste {
            get {
                return ResourceManager.GetString("RS_BrasilCentroOeste", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_AME_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_AME_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_AME_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_AME_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_AME_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_AME_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_AME_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_AME_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_AME_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_AME_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_AME_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_AME_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_AME_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_AME_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CEB_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEB_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CEB_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEB_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CEB_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEB_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CEB_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEB_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CEB_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEB_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CEB_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEB_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
    }
}
