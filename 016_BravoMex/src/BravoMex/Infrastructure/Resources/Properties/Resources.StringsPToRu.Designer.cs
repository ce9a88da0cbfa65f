namespace BravoMex.Infrastructure.Resources.Properties
{
    public partial class Resources
    {
        public static string RS_P90_ÜberschreitungswahrscheinlichkeitDesPrognostiziertenErtrags {
            get {
                return ResourceManager.GetString("RS_P90_ÜberschreitungswahrscheinlichkeitDesPrognostiziertenErtrags", resourceCulture);
            }
        }

        public static string RS_P90_WahrscheinlichkeitInProzent {
            get {
                return ResourceManager.GetString("RS_P90_WahrscheinlichkeitInProzent", resourceCulture);
            }
        }

        public static string RS_PaarTStecker {
            get {
                return ResourceManager.GetString("RS_PaarTStecker", resourceCulture);
            }
        }

        public static string RS_PagePhotovol {
            get {
                return ResourceManager.GetString("RS_PagePhotovol", resourceCulture);
            }
        }

        public static string RS_PanDateienAuswaehlen {
            get {
                return ResourceManager.GetString("RS_PanDateienAuswaehlen", resourceCulture);
            }
        }

        public static string RS_PanDateienVerwenden1DModell {
            get {
                return ResourceManager.GetString("RS_PanDateienVerwenden1DModell", resourceCulture);
            }
        }

        public static string RS_Panzerplatte {
            get {
                return ResourceManager.GetString("RS_Panzerplatte", resourceCulture);
            }
        }

        public static string RS_Parallelbetrieb {
            get {
                return ResourceManager.GetString("RS_Parallelbetrieb", resourceCulture);
            }
        }

        public static string RS_Parallelwiderstand_Rp {
            get {
                return ResourceManager.GetString("RS_Parallelwiderstand_Rp", resourceCulture);
            }
        }

        public static string RS_Parallelwiderstand_Rp_Ohm {
            get {
                return ResourceManager.GetString("RS_Parallelwiderstand_Rp_Ohm", resourceCulture);
            }
        }

        public static string RS_ParameterZuDenKlimadaten {
            get {
                return ResourceManager.GetString("RS_ParameterZuDenKlimadaten", resourceCulture);
            }
        }

        public static string RS_ParameterZuDenModulflaechen {
            get {
                return ResourceManager.GetString("RS_ParameterZuDenModulflaechen", resourceCulture);
            }
        }

        public static string RS_ParameterZurBerechnungDesArbeitspunktesVomPVModulZurSpannungsueberpruefung {
            get {
                return ResourceManager.GetString("RS_ParameterZurBerechnungDesArbeitspunktesVomPVModulZurSpannungsueberpruefung", resourceCulture);
            }
        }

        public static string RS_ParameterZurVariabilitaetsbestimmung {
            get {
                return ResourceManager.GetString("RS_ParameterZurVariabilitaetsbestimmung", resourceCulture);
            }
        }

        public static string RS_ParameterZurWirtschaftlichkeit {
            get {
                return ResourceManager.GetString("RS_ParameterZurWirtschaftlichkeit", resourceCulture);
            }
        }

        public static string RS_PDFDateiWirdErstellt {
            get {
                return ResourceManager.GetString("RS_PDFDateiWirdErstellt", resourceCulture);
            }
        }

        public static string RS_Peakleistungskoeffizient {
            get {
                return ResourceManager.GetString("RS_Peakleistungskoeffizient", resourceCulture);
            }
        }

        public static string RS_PfadZuLang {
            get {
                return ResourceManager.GetString("RS_PfadZuLang", resourceCulture);
            }
        }

        public static string RS_Phasig {
            get {
                return ResourceManager.GetString("RS_Phasig", resourceCulture);
            }
        }

        public static string RS_Photoplan {
            get {
                return ResourceManager.GetString("RS_Photoplan", resourceCulture);
            }
        }

        public static string RS_PhotoPlan_FotovorschauDerDachbelegung {
            get {
                return ResourceManager.GetString("RS_PhotoPlan_FotovorschauDerDachbelegung", resourceCulture);
            }
        }

        public static string RS_PhotoPlanLaenderCode {
            get {
                return ResourceManager.GetString("RS_PhotoPlanLaenderCode", resourceCulture);
            }
        }

        public static string RS_PhotoplanNichtInstalliert {
            get {
                return ResourceManager.GetString("RS_PhotoplanNichtInstalliert", resourceCulture);
            }
        }

        public static string RS_PhotoplanNichtMehrKonsistent {
            get {
                return ResourceManager.GetString("RS_PhotoplanNichtMehrKonsistent", resourceCulture);
            }
        }

        public static string RS_PhotoplanPBAnzeigen {
            get {
                return ResourceManager.GetString("RS_PhotoplanPBAnzeigen", resourceCulture);
            }
        }

        public static string RS_PhotoplanVon {
            get {
                return ResourceManager.GetString("RS_PhotoplanVon", resourceCulture);
            }
        }

        public static string RS_Photostrom {
            get {
                return ResourceManager.GetString("RS_Photostrom", resourceCulture);
            }
        }

        public static string RS_Photostrom_A {
            get {
                return ResourceManager.GetString("RS_Photostrom_A", resourceCulture);
            }
        }

        public static string RS_Photostrom_Parameter_C1 {
            get {
                return ResourceManager.GetString("RS_Photostrom_Parameter_C1", resourceCulture);
            }
        }

        public static string RS_Photostrom_Parameter_C1_inQmProV {
            get {
                return ResourceManager.GetString("RS_Photostrom_Parameter_C1_inQmProV", resourceCulture);
            }
        }

        public static string RS_Photostrom_Parameter_C2 {
            get {
                return ResourceManager.GetString("RS_Photostrom_Parameter_C2", resourceCulture);
            }
        }

        public static string RS_Photostrom_Parameter_C2_inQmProVK {
            get {
                return ResourceManager.GetString("RS_Photostrom_Parameter_C2_inQmProVK", resourceCulture);
            }
        }

        public static string RS_PhotostromParameterC1_Link {
            get {
                return ResourceManager.GetString("RS_PhotostromParameterC1_Link", resourceCulture);
            }
        }

        public static string RS_PhotostromParameterC2_Link {
            get {
                return ResourceManager.GetString("RS_PhotostromParameterC2_Link", resourceCulture);
            }
        }

        public static string RS_PhotPlanNichtInstalliert {
            get {
                return ResourceManager.GetString("RS_PhotPlanNichtInstalliert", resourceCulture);
            }
        }

        public static string RS_Plan {
            get {
                return ResourceManager.GetString("RS_Plan", resourceCulture);
            }
        }

        public static string RS_Pläne {
            get {
                return ResourceManager.GetString("RS_Pläne", resourceCulture);
            }
        }

        public static string RS_PlanEigenschaften {
            get {
                return ResourceManager.GetString("RS_PlanEigenschaften", resourceCulture);
            }
        }

        public static string RS_PläneUStueckliste {
            get {
                return ResourceManager.GetString("RS_PläneUStueckliste", resourceCulture);
            }
        }

        public static string RS_Planungsart {
            get {
                return ResourceManager.GetString("RS_Planungsart", resourceCulture);
            }
        }

        public static string RS_PlanungVerwerfenZu3DWechseln {
            get {
                return ResourceManager.GetString("RS_PlanungVerwerfenZu3DWechseln", resourceCulture);
            }
        }

        public static string RS_plus_X_Minuten {
            get {
                return ResourceManager.GetString("RS_plus_X_Minuten", resourceCulture);
            }
        }

        public static string RS_PLZSucheVon {
            get {
                return ResourceManager.GetString("RS_PLZSucheVon", resourceCulture);
            }
        }

        public static string RS_PoBuckMode {
            get {
                return ResourceManager.GetString("RS_PoBuckMode", resourceCulture);
            }
        }

        public static string RS_PoFullMode {
            get {
                return ResourceManager.GetString("RS_PoFullMode", resourceCulture);
            }
        }

        public static string RS_Polig {
            get {
                return ResourceManager.GetString("RS_Polig", resourceCulture);
            }
        }

        public static string RS_Polystring_Verschaltung {
            get {
                return ResourceManager.GetString("RS_Polystring_Verschaltung", resourceCulture);
            }
        }

        public static string RS_Position {
            get {
                return ResourceManager.GetString("RS_Position", resourceCulture);
            }
        }

        public static string RS_Positionsnummer {
            get {
                return ResourceManager.GetString("RS_Positionsnummer", resourceCulture);
            }
        }

        public static string RS_Postleitzahl {
            get {
                return ResourceManager.GetString("RS_Postleitzahl", resourceCulture);
            }
        }

        public static string RS_PoSubstringBuckMode {
            get {
                return ResourceManager.GetString("RS_PoSubstringBuckMode", resourceCulture);
            }
        }

        public static string RS_PoSubstringFullMode {
            get {
                return ResourceManager.GetString("RS_PoSubstringFullMode", resourceCulture);
            }
        }

        public static string RS_Poweroptimizer {
            get {
                return ResourceManager.GetString("RS_Poweroptimizer", resourceCulture);
            }
        }

        public static string RS_Poweroptimizers {
            get {
                return ResourceManager.GetString("RS_Poweroptimizers", resourceCulture);
            }
        }

        public static string RS_PraesentationHinzufuegen {
            get {
                return ResourceManager.GetString("RS_PraesentationHinzufuegen", resourceCulture);
            }
        }

        public static string RS_PreisaenderungsfaktorArbeitspreis {
            get {
                return ResourceManager.GetString("RS_PreisaenderungsfaktorArbeitspreis", resourceCulture);
            }
        }

        public static string RS_PreisaenderungsfaktorEigenverbrauchsabgabe {
            get {
                return ResourceManager.GetString("RS_PreisaenderungsfaktorEigenverbrauchsabgabe", resourceCulture);
            }
        }

        public static string RS_PreisaenderungsfaktorEigenverbrauchsverguetung {
            get {
                return ResourceManager.GetString("RS_PreisaenderungsfaktorEigenverbrauchsverguetung", resourceCulture);
            }
        }

        public static string RS_PreisaenderungsfaktorEinspeisevergütung {
            get {
                return ResourceManager.GetString("RS_PreisaenderungsfaktorEinspeisevergütung", resourceCulture);
            }
        }

        public static string RS_PreisaenderungsfaktorGrundverguetung {
            get {
                return ResourceManager.GetString("RS_PreisaenderungsfaktorGrundverguetung", resourceCulture);
            }
        }

        public static string RS_PreisfuerDirektvermarktetenStrom {
            get {
                return ResourceManager.GetString("RS_PreisfuerDirektvermarktetenStrom", resourceCulture);
            }
        }

        public static string RS_Presentation {
            get {
                return ResourceManager.GetString("RS_Presentation", resourceCulture);
            }
        }

        public static string RS_Privat {
            get {
                return ResourceManager.GetString("RS_Privat", resourceCulture);
            }
        }

        public static string RS_Pro_Jahr {
            get {
                return ResourceManager.GetString("RS_Pro_Jahr", resourceCulture);
            }
        }

        public static string RS_pro_kWp {
            get {
                return ResourceManager.GetString("RS_pro_kWp", resourceCulture);
            }
        }

        public static string RS_ProBenutzung {
            get {
                return ResourceManager.GetString("RS_ProBenutzung", resourceCulture);
            }
        }

        public static string RS_Produkt {
            get {
                return ResourceManager.GetString("RS_Produkt", resourceCulture);
            }
        }

        public static string RS_ProduktAktuellerInDB {
            get {
                return ResourceManager.GetString("RS_ProduktAktuellerInDB", resourceCulture);
            }
        }

        public static string RS_ProduktAusFavoritenlisteEntfernen {
            get {
                return ResourceManager.GetString("RS_ProduktAusFavoritenlisteEntfernen", resourceCulture);
            }
        }

        public static string RS_Produktbeschreibung {
            get {
                return ResourceManager.GetString("RS_Produktbeschreibung", resourceCulture);
            }
        }

        public static string RS_ProdukteAbwaehlen {
            get {
                return ResourceManager.GetString("RS_ProdukteAbwaehlen", resourceCulture);
            }
        }

        public static string RS_ProdukteAktuellerInDB {
            get {
                return ResourceManager.GetString("RS_ProdukteAktuellerInDB", resourceCulture);
            }
        }

        public static string RS_ProdukteAuswaehlen {
            get {
                return ResourceManager.GetString("RS_ProdukteAuswaehlen", resourceCulture);
            }
        }

        public static string RS_ProduktpalettePhotovoltaik {
            get {
                return ResourceManager.GetString("RS_ProduktpalettePhotovoltaik", resourceCulture);
            }
        }

        public static string RS_Produktschulungen {
            get {
                return ResourceManager.GetString("RS_Produktschulungen", resourceCulture);
            }
        }

        public static string RS_Produkttyp {
            get {
                return ResourceManager.GetString("RS_Produkttyp", resourceCulture);
            }
        }

        public static string RS_ProduktZuFavoritenlisteHinzufuegen {
            get {
                return ResourceManager.GetString("RS_ProduktZuFavoritenlisteHinzufuegen", resourceCulture);
            }
        }

        public static string RS_ProFahrt {
            get {
                return ResourceManager.GetString("RS_ProFahrt", resourceCulture);
            }
        }

        public static string RS_Profil {
            get {
                return ResourceManager.GetString("RS_Profil", resourceCulture);
            }
        }

        public static string RS_Profile_G1_G6 {
            get {
                return ResourceManager.GetString("RS_Profile_G1_G6", resourceCulture);
            }
        }

        public static string RS_Programm {
            get {
                return ResourceManager.GetString("RS_Programm", resourceCulture);
            }
        }

        public static string RS_ProgrammMitFestemProjektTypStarten {
            get {
                return ResourceManager.GetString("RS_ProgrammMitFestemProjektTypStarten", resourceCulture);
            }
        }

        public static string RS_Programmname {
            get {
                return ResourceManager.GetString("RS_Programmname", resourceCulture);
            }
        }

        public static string RS_Programmoptionen {
            get {
                return ResourceManager.GetString("RS_Programmoptionen", resourceCulture);
            }
        }

        public static string RS_ProgrammUpdateNichtMoeglich {
            get {
                return ResourceManager.GetString("RS_ProgrammUpdateNichtMoeglich", resourceCulture);
            }
        }

        public static string RS_Projekt {
            get {
                return ResourceManager.GetString("RS_Projekt", resourceCulture);
            }
        }

        public static string RS_Projektabbildung {
            get {
                return ResourceManager.GetString("RS_Projektabbildung", resourceCulture);
            }
        }

        public static string RS_Projektbeschreibung {
            get {
                return ResourceManager.GetString("RS_Projektbeschreibung", resourceCulture);
            }
        }

        public static string RS_Projektdaten {
            get {
                return ResourceManager.GetString("RS_Projektdaten", resourceCulture);
            }
        }

        public static string RS_ProjekteImVerzeichnis {
            get {
                return ResourceManager.GetString("RS_ProjekteImVerzeichnis", resourceCulture);
            }
        }

        public static string RS_ProjekteinstellungAlsNeueVorlageSpeichern {
            get {
                return ResourceManager.GetString("RS_ProjekteinstellungAlsNeueVorlageSpeichern", resourceCulture);
            }
        }

        public static string RS_ProjekteinstellungAlsVorlageExportieren {
            get {
                return ResourceManager.GetString("RS_ProjekteinstellungAlsVorlageExportieren", resourceCulture);
            }
        }

        public static string RS_ProjektOeffnen {
            get {
                return ResourceManager.GetString("RS_ProjektOeffnen", resourceCulture);
            }
        }

        public static string RS_ProjektOeffnen_Link {
            get {
                return ResourceManager.GetString("RS_ProjektOeffnen_Link", resourceCulture);
            }
        }

        public static string RS_Projektoptionen {
            get {
                return ResourceManager.GetString("RS_Projektoptionen", resourceCulture);
            }
        }

        public static string RS_ProjektPerMailVerschicken {
            get {
                return ResourceManager.GetString("RS_ProjektPerMailVerschicken", resourceCulture);
            }
        }

        public static string RS_ProjektSpeichern {
            get {
                return ResourceManager.GetString("RS_ProjektSpeichern", resourceCulture);
            }
        }

        public static string RS_ProjektSpeichernUnter {
            get {
                return ResourceManager.GetString("RS_ProjektSpeichernUnter", resourceCulture);
            }
        }

        public static string RS_Projekttitel {
            get {
                return ResourceManager.GetString("RS_Projekttitel", resourceCulture);
            }
        }

        public static string RS_Projektuebersicht {
            get {
                return ResourceManager.GetString("RS_Projektuebersicht", resourceCulture);
            }
        }

        public static string RS_Projektvergleich {
            get {
                return ResourceManager.GetString("RS_Projektvergleich", resourceCulture);
            }
        }

        public static string RS_ProjektwerteBleibenErhalten {
            get {
                return ResourceManager.GetString("RS_ProjektwerteBleibenErhalten", resourceCulture);
            }
        }

        public static string RS_ProzentDerErzeugtenEnergie {
            get {
                return ResourceManager.GetString("RS_ProzentDerErzeugtenEnergie", resourceCulture);
            }
        }

        public static string RS_ProzentDerLast {
            get {
                return ResourceManager.GetString("RS_ProzentDerLast", resourceCulture);
            }
        }

        public static string RS_ProzentDerPVLeistung {
            get {
                return ResourceManager.GetString("RS_ProzentDerPVLeistung", resourceCulture);
            }
        }

        public static string RS_ProzentDesWerktagsverbrauch {
            get {
                return ResourceManager.GetString("RS_ProzentDesWerktagsverbrauch", resourceCulture);
            }
        }

        public static string RS_ProzentualeAbregelung {
            get {
                return ResourceManager.GetString("RS_ProzentualeAbregelung", resourceCulture);
            }
        }

        public static string RS_ProzentualerWert {
            get {
                return ResourceManager.GetString("RS_ProzentualerWert", resourceCulture);
            }
        }

        public static string RS_ProzentualerWertImVergleichZumProfil {
            get {
                return ResourceManager.GetString("RS_ProzentualerWertImVergleichZumProfil", resourceCulture);
            }
        }

        public static string RS_Pruefung {
            get {
                return ResourceManager.GetString("RS_Pruefung", resourceCulture);
            }
        }

        public static string RS_PufferspeicherPruefen {
            get {
                return ResourceManager.GetString("RS_PufferspeicherPruefen", resourceCulture);
            }
        }

        public static string RS_PV_optimiert {
            get {
                return ResourceManager.GetString("RS_PV_optimiert", resourceCulture);
            }
        }

        public static string RS_PVAnlage {
            get {
                return ResourceManager.GetString("RS_PVAnlage", resourceCulture);
            }
        }

        public static string RS_PVEnergieUeberBetrachtungszeitraum {
            get {
                return ResourceManager.GetString("RS_PVEnergieUeberBetrachtungszeitraum", resourceCulture);
            }
        }

        public static string RS_PVGenerator {
            get {
                return ResourceManager.GetString("RS_PVGenerator", resourceCulture);
            }
        }

        public static string RS_PVGeneratorEnergie {
            get {
                return ResourceManager.GetString("RS_PVGeneratorEnergie", resourceCulture);
            }
        }

        public static string RS_PVGeneratorenergie_AC {
            get {
                return ResourceManager.GetString("RS_PVGeneratorenergie_AC", resourceCulture);
            }
        }

        public static string RS_PVGeneratorleistung {
            get {
                return ResourceManager.GetString("RS_PVGeneratorleistung", resourceCulture);
            }
        }

        public static string RS_PVGeneratorleistung_kWp {
            get {
                return ResourceManager.GetString("RS_PVGeneratorleistung_kWp", resourceCulture);
            }
        }

        public static string RS_PVGeneratorleistungACNennleistungDesWechselrichtersinProzent {
            get {
                return ResourceManager.GetString("RS_PVGeneratorleistungACNennleistungDesWechselrichtersinProzent", resourceCulture);
            }
        }

        public static string RS_PVModul {
            get {
                return ResourceManager.GetString("RS_PVModul", resourceCulture);
            }
        }

        public static string RS_PVModule {
            get {
                return ResourceManager.GetString("RS_PVModule", resourceCulture);
            }
        }

        public static string RS_PVModuleDemoInfo {
            get {
                return ResourceManager.GetString("RS_PVModuleDemoInfo", resourceCulture);
            }
        }

        public static string RS_PvprjDateien {
            get {
                return ResourceManager.GetString("RS_PvprjDateien", resourceCulture);
            }
        }

        public static string RS_PVSOL_OffGridSystem {
            get {
                return ResourceManager.GetString("RS_PVSOL_OffGridSystem", resourceCulture);
            }
        }

        public static string RS_PVSOL_OffGridSystemZusatzgenerator {
            get {
                return ResourceManager.GetString("RS_PVSOL_OffGridSystemZusatzgenerator", resourceCulture);
            }
        }

        public static string RS_PVSOL_OnGrid_System {
            get {
                return ResourceManager.GetString("RS_PVSOL_OnGrid_System", resourceCulture);
            }
        }

        public static string RS_PVSOL_OnGrid_WithBatteries_System {
            get {
                return ResourceManager.GetString("RS_PVSOL_OnGrid_WithBatteries_System", resourceCulture);
            }
        }

        public static string RS_PVSOL_OnGrid_WithElecticityUsage_System {
            get {
                return ResourceManager.GetString("RS_PVSOL_OnGrid_WithElecticityUsage_System", resourceCulture);
            }
        }

        public static string RS_PVSOL_OnGrid_WithEMobility_System {
            get {
                return ResourceManager.GetString("RS_PVSOL_OnGrid_WithEMobility_System", resourceCulture);
            }
        }

        public static string RS_PVSOL_OnGrid_WithEMobilityAndBattery_System {
            get {
                return ResourceManager.GetString("RS_PVSOL_OnGrid_WithEMobilityAndBattery_System", resourceCulture);
            }
        }

        public static string RS_PVSOL_OnGrid_WithThermal_System {
            get {
                return ResourceManager.GetString("RS_PVSOL_OnGrid_WithThermal_System", resourceCulture);
            }
        }

        public static string RS_PVSOLBenoetigtZugriffAufDieUrl {
            get {
                return ResourceManager.GetString("RS_PVSOLBenoetigtZugriffAufDieUrl", resourceCulture);
            }
        }

        public static string RS_PvsolChm {
            get {
                return ResourceManager.GetString("RS_PvsolChm", resourceCulture);
            }
        }

        public static string RS_PvsolKannMitEinschraenkungenWeiterVerwendetWerden {
            get {
                return ResourceManager.GetString("RS_PvsolKannMitEinschraenkungenWeiterVerwendetWerden", resourceCulture);
            }
        }

        public static string RS_PvsolKannWiederOhneEinschraenkungenVerwendetWerden {
            get {
                return ResourceManager.GetString("RS_PvsolKannWiederOhneEinschraenkungenVerwendetWerden", resourceCulture);
            }
        }

        public static string RS_PVSOLProjektDateiEndung {
            get {
                return ResourceManager.GetString("RS_PVSOLProjektDateiEndung", resourceCulture);
            }
        }

        public static string RS_PVSOLStartetImOfflineModus {
            get {
                return ResourceManager.GetString("RS_PVSOLStartetImOfflineModus", resourceCulture);
            }
        }

        public static string RS_PVzuVerbrauch {
            get {
                return ResourceManager.GetString("RS_PVzuVerbrauch", resourceCulture);
            }
        }

        public static string RS_Quadratmeter {
            get {
                return ResourceManager.GetString("RS_Quadratmeter", resourceCulture);
            }
        }

        public static string RS_Quelle {
            get {
                return ResourceManager.GetString("RS_Quelle", resourceCulture);
            }
        }

        public static string RS_Quelle_der_Werte {
            get {
                return ResourceManager.GetString("RS_Quelle_der_Werte", resourceCulture);
            }
        }

        public static string rs_QuelleHTW {
            get {
                return ResourceManager.GetString("rs_QuelleHTW", resourceCulture);
            }
        }

        public static string RS_Querformat {
            get {
                return ResourceManager.GetString("RS_Querformat", resourceCulture);
            }
        }

        public static string RS_Querschnitt {
            get {
                return ResourceManager.GetString("RS_Querschnitt", resourceCulture);
            }
        }

        public static string RS_RadioGeringeNutzung {
            get {
                return ResourceManager.GetString("RS_RadioGeringeNutzung", resourceCulture);
            }
        }

        public static string RS_RadioHaeufigeNutzung {
            get {
                return ResourceManager.GetString("RS_RadioHaeufigeNutzung", resourceCulture);
            }
        }

        public static string RS_Radius {
            get {
                return ResourceManager.GetString("RS_Radius", resourceCulture);
            }
        }

        public static string RS_Rahmen {
            get {
                return ResourceManager.GetString("RS_Rahmen", resourceCulture);
            }
        }

        public static string RS_Rahmenbreite {
            get {
                return ResourceManager.GetString("RS_Rahmenbreite", resourceCulture);
            }
        }

        public static string RS_RahmenbreiteInMm {
            get {
                return ResourceManager.GetString("RS_RahmenbreiteInMm", resourceCulture);
            }
        }

        public static string RS_Rahmenfarbe {
            get {
                return ResourceManager.GetString("RS_Rahmenfarbe", resourceCulture);
            }
        }

        public static string RS_Randbedingungen {
            get {
                return ResourceManager.GetString("RS_Randbedingungen", resourceCulture);
            }
        }

        public static string RS_Ratenkredit {
            get {
                return ResourceManager.GetString("RS_Ratenkredit", resourceCulture);
            }
        }

        public static string RS_Raumtemperatur {
            get {
                return ResourceManager.GetString("RS_Raumtemperatur", resourceCulture);
            }
        }

        public static string RS_Rechnung {
            get {
                return ResourceManager.GetString("RS_Rechnung", resourceCulture);
            }
        }

        public static string RS_Rechts {
            get {
                return ResourceManager.GetString("RS_Rechts", resourceCulture);
            }
        }

        public static string RS_RechtsDrehen {
            get {
                return ResourceManager.GetString("RS_RechtsDrehen", resourceCulture);
            }
        }

        public static string RS_RechtsRotieren {
            get {
                return ResourceManager.GetString("RS_RechtsRotieren", resourceCulture);
            }
        }

        public static string RS_ReferenzFuerBerechnung {
            get {
                return ResourceManager.GetString("RS_ReferenzFuerBerechnung", resourceCulture);
            }
        }

        public static string RS_RegelungNachVerbraucherlast {
            get {
                return ResourceManager.GetString("RS_RegelungNachVerbraucherlast", resourceCulture);
            }
        }

        public static string RS_RegistriertFuer {
            get {
                return ResourceManager.GetString("RS_RegistriertFuer", resourceCulture);
            }
        }

        public static string RS_Registrierung {
            get {
                return ResourceManager.GetString("RS_Registrierung", resourceCulture);
            }
        }

        public static string RS_RegistrierungAendern {
            get {
                return ResourceManager.GetString("RS_RegistrierungAendern", resourceCulture);
            }
        }

        public static string RS_RegistrierungLoeschen {
            get {
                return ResourceManager.GetString("RS_RegistrierungLoeschen", resourceCulture);
            }
        }

        public static string RS_ReichweiteWltp {
            get {
                return ResourceManager.GetString("RS_ReichweiteWltp", resourceCulture);
            }
        }

        public static string RS_ReichweiteWltpInKm {
            get {
                return ResourceManager.GetString("RS_ReichweiteWltpInKm", resourceCulture);
            }
        }

        public static string RS_Reihenabstand {
            get {
                return ResourceManager.GetString("RS_Reihenabstand", resourceCulture);
            }
        }

        public static string RS_Relativ_inProzent {
            get {
                return ResourceManager.GetString("RS_Relativ_inProzent", resourceCulture);
            }
        }

        public static string rs_relativer_Wirkungsgrad {
            get {
                return ResourceManager.GetString("rs_relativer_Wirkungsgrad", resourceCulture);
            }
        }

        public static string RS_RelativerWirkungsgradZuHoch {
            get {
                return ResourceManager.GetString("RS_RelativerWirkungsgradZuHoch", resourceCulture);
            }
        }

        public static string RS_RelativesMaximumDesDimensionierungsfaktors {
            get {
                return ResourceManager.GetString("RS_RelativesMaximumDesDimensionierungsfaktors", resourceCulture);
            }
        }

        public static string RS_RelativesMinimumDesDimensionierungsfaktors {
            get {
                return ResourceManager.GetString("RS_RelativesMinimumDesDimensionierungsfaktors", resourceCulture);
            }
        }

        public static string RS_ReleaseNotes {
            get {
                return ResourceManager.GetString("RS_ReleaseNotes", resourceCulture);
            }
        }

        public static string RS_ReleaseNotesKonntenNichtHeruntergeladenWerden {
            get {
                return ResourceManager.GetString("RS_ReleaseNotesKonntenNichtHeruntergeladenWerden", resourceCulture);
            }
        }

        public static string RS_RelWirkungsgrad_LL_inProzent {
            get {
                return ResourceManager.GetString("RS_RelWirkungsgrad_LL_inProzent", resourceCulture);
            }
        }

        public static string RS_RelWirkungsgrad_Prozent {
            get {
                return ResourceManager.GetString("RS_RelWirkungsgrad_Prozent", resourceCulture);
            }
        }

        public static string RS_Rentabilitaet {
            get {
                return ResourceManager.GetString("RS_Rentabilitaet", resourceCulture);
            }
        }

        public static string RS_RequestedPlaceNotFound {
            get {
                return ResourceManager.GetString("RS_RequestedPlaceNotFound", resourceCulture);
            }
        }

        public static string RS_ResetDB {
            get {
                return ResourceManager.GetString("RS_ResetDB", resourceCulture);
            }
        }

        public static string RS_RestaurantMitKlimaanlage {
            get {
                return ResourceManager.GetString("RS_RestaurantMitKlimaanlage", resourceCulture);
            }
        }

        public static string RS_ResultierendeNennspannungInV {
            get {
                return ResourceManager.GetString("RS_ResultierendeNennspannungInV", resourceCulture);
            }
        }

        public static string rs_Results_gedeckt_durch_Zusatzgenerator {
            get {
                return ResourceManager.GetString("rs_Results_gedeckt_durch_Zusatzgenerator", resourceCulture);
            }
        }

        public static string RS_Results_GedecktDurchBatterie {
            get {
                return ResourceManager.GetString("RS_Results_GedecktDurchBatterie", resourceCulture);
            }
        }

        public static string RS_Results_GedecktDurchNetz {
            get {
                return ResourceManager.GetString("RS_Results_GedecktDurchNetz", resourceCulture);
            }
        }

        public static string RS_Results_GedecktDurchPV {
            get {
                return ResourceManager.GetString("RS_Results_GedecktDurchPV", resourceCulture);
            }
        }

        public static string RS_Results_GedecktDurchPVUeberschuss {
            get {
                return ResourceManager.GetString("RS_Results_GedecktDurchPVUeberschuss", resourceCulture);
            }
        }

        public static string RS_Ribbon {
            get {
                return ResourceManager.GetString("RS_Ribbon", resourceCulture);
            }
        }

        public static string RS_RotateLeft {
            get {
                return ResourceManager.GetString("RS_RotateLeft", resourceCulture);
            }
        }

        public static string RS_RotateMap {
            get {
                return ResourceManager.GetString("RS_RotateMap", resourceCulture);
            }
        }

        public static string RS_RotateRight {
            get {
                return ResourceManager.GetString("RS_RotateRight", resourceCulture);
            }
        }

        public static string RS_RotationAngle {
            get {
                return ResourceManager.GetString("RS_RotationAngle", resourceCulture);
            }
        }

        public static string RS_Rotationswinkel {
            get {
                return ResourceManager.GetString("RS_Rotationswinkel", resourceCulture);
            }
        }

        public static string RS_Rundsteuerempfaenger {
            get {
                return ResourceManager.GetString("RS_Rundsteuerempfaenger", resourceCulture);
            }
        }

        public static string RS_Rundsteuerempfaenger_KURZ {
            get {
                return ResourceManager.GetString("RS_Rundsteuerempfaenger_KURZ", resourceCulture);
            }
        }
    }
}
