/*
 * Adds string properties to the partial Resources class. Each property returns the resource whose
 * key is exactly its own name, read through the class's ResourceManager and resourceCulture. Two
 * nested static classes group some keys without adding their class name to the key. Four
 * properties skip the lookup and return their own name as a compile-time constant.
 */
namespace BravoMex.Infrastructure.Resources.Properties {
    // Names that the other parts read from this class and that none of its files above held.
    public partial class Resources {
        
        // Signal names of the simulation loggings.
        public static class Loggings {
            /// <summary>
            /// A nested class can reach the outer class's private static members, so the key is the
            /// bare property name: Resources.Loggings.LogPStart reads the key LogPStart.
            /// </summary>
            public static string LogPStart => ResourceManager.GetString("LogPStart", resourceCulture);
            public static string EIdealLoggingStart => ResourceManager.GetString("EIdealLoggingStart", resourceCulture);
        }
        
        // Texts of the forms (the database choice).
        public static class Forms {
            /// <summary>
            /// As in Loggings, the key carries no Forms prefix; for example, FrmChooseDbLocal reads
            /// the key FrmChooseDbLocal.
            /// </summary>
            public static string FrmChooseDbLocal => ResourceManager.GetString("FrmChooseDbLocal", resourceCulture);
            public static string FrmChooseDbNetwork => ResourceManager.GetString("FrmChooseDbNetwork", resourceCulture);
            public static string FrmChooseDbNetworkBackup => ResourceManager.GetString("FrmChooseDbNetworkBackup", resourceCulture);
        }
        
        /// <summary>
        /// These block-bodied getters behave like the expression-bodied ones above. Each read makes
        /// one GetString call and nothing is cached, so a change of resourceCulture shows on the
        /// next read.
        /// </summary>
        public static string RS_Muster_Name {
            get {
                return ResourceManager.GetString("RS_Muster_Name", resourceCulture);
            }
        }
        
        public static string RS_Error_InvalidFilename {
            get {
                return ResourceManager.GetString("RS_Error_InvalidFilename", resourceCulture);
            }
        }
        
        /// <summary>
        /// nameof is evaluated at compile time, so this getter never consults ResourceManager,
        /// ignores resourceCulture, and returns the same text in every culture.
        /// </summary>
        public static string RS_Km {
            get {
                // Case twin of RS_km: the build keeps only one of the two resx entries, so the
                // value (as every entry's, its own name) is given here.
                return nameof(RS_Km);
            }
        }
        
        /// <summary>
        /// RS_Flach through RS_Vertikal are five independent keys, and each getter reads only its
        /// own.
        /// </summary>
        public static string RS_Flach {
            get {
                return ResourceManager.GetString("RS_Flach", resourceCulture);
            }
        }
        
        public static string RS_Moderat {
            get {
                return ResourceManager.GetString("RS_Moderat", resourceCulture);
            }
        }
        
        public static string RS_Mittel {
            get {
                return ResourceManager.GetString("RS_Mittel", resourceCulture);
            }
        }
        
        public static string RS_Steil {
            get {
                return ResourceManager.GetString("RS_Steil", resourceCulture);
            }
        }
        
        public static string RS_Vertikal {
            get {
                return ResourceManager.GetString("RS_Vertikal", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys need not start with RS_; this one is used exactly as written, underscores included.
        /// </summary>
        public static string Country_does_not_exist {
            get {
                return ResourceManager.GetString("Country_does_not_exist", resourceCulture);
            }
        }
        
        public static string File_not_available {
            get {
                return ResourceManager.GetString("File_not_available", resourceCulture);
            }
        }
        
        /// <summary>
        /// FW_Sim_Control_MOD keeps its mixed case in the key.
        /// </summary>
        public static string FW_Sim_Control_MOD {
            get {
                return ResourceManager.GetString("FW_Sim_Control_MOD", resourceCulture);
            }
        }
        
        public static string PlanFilePrefixOverview {
            get {
                return ResourceManager.GetString("PlanFilePrefixOverview", resourceCulture);
            }
        }
        
        public static string QM_Hinweis {
            get {
                return ResourceManager.GetString("QM_Hinweis", resourceCulture);
            }
        }
        
        public static string RCF_Energie {
            get {
                return ResourceManager.GetString("RCF_Energie", resourceCulture);
            }
        }
        
        /// <summary>
        /// RI_ properties are looked up the same way; the prefix is just part of the key string.
        /// </summary>
        public static string RI_Artikel {
            get {
                return ResourceManager.GetString("RI_Artikel", resourceCulture);
            }
        }
        
        public static string RI_Celsius_Unit {
            get {
                return ResourceManager.GetString("RI_Celsius_Unit", resourceCulture);
            }
        }
        
        public static string RI_Datum {
            get {
                return ResourceManager.GetString("RI_Datum", resourceCulture);
            }
        }
        
        public static string RI_Energie {
            get {
                return ResourceManager.GetString("RI_Energie", resourceCulture);
            }
        }
        
        public static string RI_kWh {
            get {
                return ResourceManager.GetString("RI_kWh", resourceCulture);
            }
        }
        
        /// <summary>
        /// RI_kWh_Ctwo is a key of its own and does not build on RI_kWh.
        /// </summary>
        public static string RI_kWh_Ctwo {
            get {
                return ResourceManager.GetString("RI_kWh_Ctwo", resourceCulture);
            }
        }
        
        public static string RI_Sonnenschein {
            get {
                return ResourceManager.GetString("RI_Sonnenschein", resourceCulture);
            }
        }
        
        public static string RI_Strom {
            get {
                return ResourceManager.GetString("RI_Strom", resourceCulture);
            }
        }
        
        public static string RI_Temperatur {
            get {
                return ResourceManager.GetString("RI_Temperatur", resourceCulture);
            }
        }
        
        public static string RI_Unit_kWhPerArea {
            get {
                return ResourceManager.GetString("RI_Unit_kWhPerArea", resourceCulture);
            }
        }
        
        public static string RM_599 {
            get {
                return ResourceManager.GetString("RM_599", resourceCulture);
            }
        }
        
        public static string RPC_Power {
            get {
                return ResourceManager.GetString("RPC_Power", resourceCulture);
            }
        }
        
        public static string RPC_Spannung {
            get {
                return ResourceManager.GetString("RPC_Spannung", resourceCulture);
            }
        }
        
        public static string RPC_Strom {
            get {
                return ResourceManager.GetString("RPC_Strom", resourceCulture);
            }
        }
        
        public static string RRD_Spezifischer_Energieertrag {
            get {
                return ResourceManager.GetString("RRD_Spezifischer_Energieertrag", resourceCulture);
            }
        }
        
        /// <summary>
        /// RS_1 to RS_4 are separate keys, and each getter reads only its own entry.
        /// </summary>
        public static string RS_1 {
            get {
                return ResourceManager.GetString("RS_1", resourceCulture);
            }
        }
        
        public static string RS_2 {
            get {
                return ResourceManager.GetString("RS_2", resourceCulture);
            }
        }
        
        public static string RS_3 {
            get {
                return ResourceManager.GetString("RS_3", resourceCulture);
            }
        }
        
        public static string RS_3DModulflaechen {
            get {
                return ResourceManager.GetString("RS_3DModulflaechen", resourceCulture);
            }
        }
        
        public static string RS_3DSzene {
            get {
                return ResourceManager.GetString("RS_3DSzene", resourceCulture);
            }
        }
        
        public static string RS_4 {
            get {
                return ResourceManager.GetString("RS_4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The double underscore after RS belongs to the key, so a name with one underscore would
        /// be a different key.
        /// </summary>
        public static string RS__SperrZeit1 {
            get {
                return ResourceManager.GetString("RS__SperrZeit1", resourceCulture);
            }
        }
        
        public static string RS__SperrZeit2 {
            get {
                return ResourceManager.GetString("RS__SperrZeit2", resourceCulture);
            }
        }
        
        public static string RS__SperrZeit3 {
            get {
                return ResourceManager.GetString("RS__SperrZeit3", resourceCulture);
            }
        }
        
        public static string RS_A {
            get {
                return ResourceManager.GetString("RS_A", resourceCulture);
            }
        }
        
        public static string RS_AddToProjectReport {
            get {
                return ResourceManager.GetString("RS_AddToProjectReport", resourceCulture);
            }
        }
        
        public static string RS_AktuelleProjekteinstellungen {
            get {
                return ResourceManager.GetString("RS_AktuelleProjekteinstellungen", resourceCulture);
            }
        }
        
        public static string RS_Aufstaenderung {
            get {
                return ResourceManager.GetString("RS_Aufstaenderung", resourceCulture);
            }
        }
        
        public static string RS_BattVerification_Innenwiderstand {
            get {
                return ResourceManager.GetString("RS_BattVerification_Innenwiderstand", resourceCulture);
            }
        }
        
        public static string RS_BattVerification_Selbstentladung {
            get {
                return ResourceManager.GetString("RS_BattVerification_Selbstentladung", resourceCulture);
            }
        }
        
        public static string RS_Bitmap_nicht_erstellt_ {
            get {
                return ResourceManager.GetString("RS_Bitmap_nicht_erstellt_", resourceCulture);
            }
        }
        
        public static string RS_CarpetPlotCaption {
            get {
                return ResourceManager.GetString("RS_CarpetPlotCaption", resourceCulture);
            }
        }
        
        public static string RS_CarpetPlotFormat {
            get {
                return ResourceManager.GetString("RS_CarpetPlotFormat", resourceCulture);
            }
        }
        
        public static string RS_CarpetPlotFormatMinutenaufloesung {
            get {
                return ResourceManager.GetString("RS_CarpetPlotFormatMinutenaufloesung", resourceCulture);
            }
        }
        
        public static string RS_ChooseDbActual0 {
            get {
                return ResourceManager.GetString("RS_ChooseDbActual0", resourceCulture);
            }
        }
        
        /// <summary>
        /// RS_Closing_Parantheses and RS_ClosingParenthesis_ are distinct keys spelled exactly as
        /// here, and neither falls back to the other.
        /// </summary>
        public static string RS_Closing_Parantheses {
            get {
                return ResourceManager.GetString("RS_Closing_Parantheses", resourceCulture);
            }
        }
        
        public static string RS_ClosingParenthesis_ {
            get {
                return ResourceManager.GetString("RS_ClosingParenthesis_", resourceCulture);
            }
        }
        
        public static string RS_Costs_Euro_100km {
            get {
                return ResourceManager.GetString("RS_Costs_Euro_100km", resourceCulture);
            }
        }
        
        public static string RS_Costs_Euro_kWh {
            get {
                return ResourceManager.GetString("RS_Costs_Euro_kWh", resourceCulture);
            }
        }
        
        public static string RS_Costs_Euro_kWp {
            get {
                return ResourceManager.GetString("RS_Costs_Euro_kWp", resourceCulture);
            }
        }
        
        public static string RS_Costs_Euro_Monat {
            get {
                return ResourceManager.GetString("RS_Costs_Euro_Monat", resourceCulture);
            }
        }
        
        public static string RS_CurrencyJahr {
            get {
                return ResourceManager.GetString("RS_CurrencyJahr", resourceCulture);
            }
        }
        
        public static string RS_CurrencyKWh {
            get {
                return ResourceManager.GetString("RS_CurrencyKWh", resourceCulture);
            }
        }
        
        public static string RS_DataRow {
            get {
                return ResourceManager.GetString("RS_DataRow", resourceCulture);
            }
        }
        
        public static string RS_Datei_konnte_nicht_gespeichert_werden_ {
            get {
                return ResourceManager.GetString("RS_Datei_konnte_nicht_gespeichert_werden_", resourceCulture);
            }
        }
        
        public static string RS_DerErtrag {
            get {
                return ResourceManager.GetString("RS_DerErtrag", resourceCulture);
            }
        }
        
        public static string RS_Details {
            get {
                return ResourceManager.GetString("RS_Details", resourceCulture);
            }
        }
        
        public static string RS_Deutschland {
            get {
                return ResourceManager.GetString("RS_Deutschland", resourceCulture);
            }
        }
        
        public static string RS_DirektdachPvGenerator {
            get {
                return ResourceManager.GetString("RS_DirektdachPvGenerator", resourceCulture);
            }
        }
        
        public static string RS_Disconnection {
            get {
                return ResourceManager.GetString("RS_Disconnection", resourceCulture);
            }
        }
        
        public static string RS_DoppelpunktRS {
            get {
                return ResourceManager.GetString("RS_DoppelpunktRS", resourceCulture);
            }
        }
        
        public static string RS_Dot {
            get {
                return ResourceManager.GetString("RS_Dot", resourceCulture);
            }
        }
        
        /// <summary>
        /// RS_DoubleDoubleQuo_3, RS_DoubleDoubleQuo_4, RS_DoubleDoubleQuote,
        /// RS_DoubleDoubleQuoteEmpty and RS_DoubleQuote are separate keys, and each returns
        /// whatever its own entry holds.
        /// </summary>
        public static string RS_DoubleDoubleQuo_3 {
            get {
                return ResourceManager.GetString("RS_DoubleDoubleQuo_3", resourceCulture);
            }
        }
        
        public static string RS_DoubleDoubleQuo_4 {
            get {
                return ResourceManager.GetString("RS_DoubleDoubleQuo_4", resourceCulture);
            }
        }
        
        public static string RS_DoubleDoubleQuote {
            get {
                return ResourceManager.GetString("RS_DoubleDoubleQuote", resourceCulture);
            }
        }
        
        public static string RS_DoubleDoubleQuoteEmpty {
            get {
                return ResourceManager.GetString("RS_DoubleDoubleQuoteEmpty", resourceCulture);
            }
        }
        
        public static string RS_DoubleQuote {
            get {
                return ResourceManager.GetString("RS_DoubleQuote", resourceCulture);
            }
        }
        
        public static string RS_DXF {
            get {
                return ResourceManager.GetString("RS_DXF", resourceCulture);
            }
        }
        
        public static string RS_EinachsigNord {
            get {
                return ResourceManager.GetString("RS_EinachsigNord", resourceCulture);
            }
        }
        
        public static string RS_EinachsigVertikaleDrehachse {
            get {
                return ResourceManager.GetString("RS_EinachsigVertikaleDrehachse", resourceCulture);
            }
        }
        
        public static string RS_Einheit_EuroProKwh {
            get {
                return ResourceManager.GetString("RS_Einheit_EuroProKwh", resourceCulture);
            }
        }
        
        public static string RS_Einheit_Kwp {
            get {
                return ResourceManager.GetString("RS_Einheit_Kwp", resourceCulture);
            }
        }
        
        public static string RS_Einheit_Prozent {
            get {
                return ResourceManager.GetString("RS_Einheit_Prozent", resourceCulture);
            }
        }
        
        public static string RS_Energieuebersicht {
            get {
                return ResourceManager.GetString("RS_Energieuebersicht", resourceCulture);
            }
        }
        
        public static string RS_Entladetiefe {
            get {
                return ResourceManager.GetString("RS_Entladetiefe", resourceCulture);
            }
        }
        
        public static string RS_EntladungMitMax {
            get {
                return ResourceManager.GetString("RS_EntladungMitMax", resourceCulture);
            }
        }
        
        public static string RS_Error {
            get {
                return ResourceManager.GetString("RS_Error", resourceCulture);
            }
        }
        
        public static string RS_Euro {
            get {
                return ResourceManager.GetString("RS_Euro", resourceCulture);
            }
        }
        
        public static string RS_ExistiertNicht {
            get {
                return ResourceManager.GetString("RS_ExistiertNicht", resourceCulture);
            }
        }
        
        public static string RS_ExpandInverter {
            get {
                return ResourceManager.GetString("RS_ExpandInverter", resourceCulture);
            }
        }
        
        public static string RS_Fehler_nichtVerfuegbar {
            get {
                return ResourceManager.GetString("RS_Fehler_nichtVerfuegbar", resourceCulture);
            }
        }
        
        public static string RS_Fehler_PowerOptimizerNotFound_Params {
            get {
                return ResourceManager.GetString("RS_Fehler_PowerOptimizerNotFound_Params", resourceCulture);
            }
        }
        
        public static string RS_FehlerBeimErzeugenDesSchaltplans {
            get {
                return ResourceManager.GetString("RS_FehlerBeimErzeugenDesSchaltplans", resourceCulture);
            }
        }
        
        public static string RS_Fragezeichen {
            get {
                return ResourceManager.GetString("RS_Fragezeichen", resourceCulture);
            }
        }
        
        public static string RS_GeneratedConsumption {
            get {
                return ResourceManager.GetString("RS_GeneratedConsumption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lowercase rs_ prefix is part of the key exactly as written, here and for the other
        /// rs_Grafik entries.
        /// </summary>
        public static string rs_Grafik_Deckung_des_Gesamtverbrauchs {
            get {
                return ResourceManager.GetString("rs_Grafik_Deckung_des_Gesamtverbrauchs", resourceCulture);
            }
        }
        
        public static string rs_Grafik_Deckung_des_Verbrauchs {
            get {
                return ResourceManager.GetString("rs_Grafik_Deckung_des_Verbrauchs", resourceCulture);
            }
        }
        
        public static string rs_Grafik_Ertragsprognose {
            get {
                return ResourceManager.GetString("rs_Grafik_Ertragsprognose", resourceCulture);
            }
        }
        
        public static string rs_Grafik_Nutzung_der_PV_Energie {
            get {
                return ResourceManager.GetString("rs_Grafik_Nutzung_der_PV_Energie", resourceCulture);
            }
        }
        
        public static string RS_GreaterSign {
            get {
                return ResourceManager.GetString("RS_GreaterSign", resourceCulture);
            }
        }
        
        public static string RS_ID {
            get {
                return ResourceManager.GetString("RS_ID", resourceCulture);
            }
        }
        
        public static string RS_ImportedConsumption {
            get {
                return ResourceManager.GetString("RS_ImportedConsumption", resourceCulture);
            }
        }
        
        public static string RS_JaehrlicherGesamtVerbrauchMitBen {
            get {
                return ResourceManager.GetString("RS_JaehrlicherGesamtVerbrauchMitBen", resourceCulture);
            }
        }
        
        public static string RS_KeinButtonVisibilityDictionary {
            get {
                return ResourceManager.GetString("RS_KeinButtonVisibilityDictionary", resourceCulture);
            }
        }
        
        public static string RS_KeyDef_RowSep {
            get {
                return ResourceManager.GetString("RS_KeyDef_RowSep", resourceCulture);
            }
        }
        
        public static string RS_kg {
            get {
                return ResourceManager.GetString("RS_kg", resourceCulture);
            }
        }
        
        public static string RS_Klammer_Auf {
            get {
                return ResourceManager.GetString("RS_Klammer_Auf", resourceCulture);
            }
        }
        
        public static string RS_Klammer_Zu {
            get {
                return ResourceManager.GetString("RS_Klammer_Zu", resourceCulture);
            }
        }
        
        public static string RS_KlickenZumVergroessern {
            get {
                return ResourceManager.GetString("RS_KlickenZumVergroessern", resourceCulture);
            }
        }
        
        public static string RS_kmPerAnno {
            get {
                return ResourceManager.GetString("RS_kmPerAnno", resourceCulture);
            }
        }
        
        public static string RS_kmPerWeek {
            get {
                return ResourceManager.GetString("RS_kmPerWeek", resourceCulture);
            }
        }
        
        public static string RS_KonnteNichtZurZwischenablageKopiertWerden {
            get {
                return ResourceManager.GetString("RS_KonnteNichtZurZwischenablageKopiertWerden", resourceCulture);
            }
        }
        
        public static string RS_kVA {
            get {
                return ResourceManager.GetString("RS_kVA", resourceCulture);
            }
        }
        
        public static string RS_kW {
            get {
                return ResourceManager.GetString("RS_kW", resourceCulture);
            }
        }
        
        public static string RS_KW_Peak {
            get {
                return ResourceManager.GetString("RS_KW_Peak", resourceCulture);
            }
        }
        
        public static string RS_kWhJa {
            get {
                return ResourceManager.GetString("RS_kWhJa", resourceCulture);
            }
        }
        
        public static string RS_kWhPerAnno {
            get {
                return ResourceManager.GetString("RS_kWhPerAnno", resourceCulture);
            }
        }
        
        public static string RS_kWhPro100km {
            get {
                return ResourceManager.GetString("RS_kWhPro100km", resourceCulture);
            }
        }
        
        public static string RS_Leistungskoeffizient {
            get {
                return ResourceManager.GetString("RS_Leistungskoeffizient", resourceCulture);
            }
        }
        
        public static string RS_LM_NichtRegestrirt {
            get {
                return ResourceManager.GetString("RS_LM_NichtRegestrirt", resourceCulture);
            }
        }
        
        public static string RS_LM_Timeversion {
            get {
                return ResourceManager.GetString("RS_LM_Timeversion", resourceCulture);
            }
        }
        
        public static string RS_LPPNEDLLPPPN {
            get {
                return ResourceManager.GetString("RS_LPPNEDLLPPPN", resourceCulture);
            }
        }
        
        public static string RS_MalRS {
            get {
                return ResourceManager.GetString("RS_MalRS", resourceCulture);
            }
        }
        
        public static string RS_Meldung {
            get {
                return ResourceManager.GetString("RS_Meldung", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains the letter ö, so the resx entry name must use that same character.
        /// </summary>
        public static string RS_Minutenauflösung {
            get {
                return ResourceManager.GetString("RS_Minutenauflösung", resourceCulture);
            }
        }
        
        public static string RS_MinutenwerteNewLongNotationDemand {
            get {
                return ResourceManager.GetString("RS_MinutenwerteNewLongNotationDemand", resourceCulture);
            }
        }
        
        public static string RS_mm {
            get {
                return ResourceManager.GetString("RS_mm", resourceCulture);
            }
        }
        
        public static string RS_mOhm {
            get {
                return ResourceManager.GetString("RS_mOhm", resourceCulture);
            }
        }
        
        public static string RS_Multiple_Horizons {
            get {
                return ResourceManager.GetString("RS_Multiple_Horizons", resourceCulture);
            }
        }
        
        public static string RS_NachfuehrungKeine {
            get {
                return ResourceManager.GetString("RS_NachfuehrungKeine", resourceCulture);
            }
        }
        
        public static string RS_NaN {
            get {
                return ResourceManager.GetString("RS_NaN", resourceCulture);
            }
        }
        
        public static string RS_NEC_Temperaturen_File_Name {
            get {
                return ResourceManager.GetString("RS_NEC_Temperaturen_File_Name", resourceCulture);
            }
        }
        
        public static string RS_NetMeter {
            get {
                return ResourceManager.GetString("RS_NetMeter", resourceCulture);
            }
        }
        
        public static string RS_NEUESIMULATION702 {
            get {
                return ResourceManager.GetString("RS_NEUESIMULATION702", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains ü and must match the resx entry name character for character.
        /// </summary>
        public static string RS_NullOngültig {
            get {
                return ResourceManager.GetString("RS_NullOngültig", resourceCulture);
            }
        }
        
        /// <summary>
        /// Rs_ with a lowercase s is the key exactly as written here.
        /// </summary>
        public static string Rs_Parameter {
            get {
                return ResourceManager.GetString("Rs_Parameter", resourceCulture);
            }
        }
        
        /// <summary>
        /// This value is looked up in the table, unlike RS_Png further down, which always returns
        /// its own name, so the two can return different text.
        /// </summary>
        public static string RS_PDF {
            get {
                return ResourceManager.GetString("RS_PDF", resourceCulture);
            }
        }
        
        public static string RS_Platzhalter {
            get {
                return ResourceManager.GetString("RS_Platzhalter", resourceCulture);
            }
        }
        
        public static string RS_PNG {
            get {
                return ResourceManager.GetString("RS_PNG", resourceCulture);
            }
        }
        
        public static string RS_PoweroptimizerHersteller {
            get {
                return ResourceManager.GetString("RS_PoweroptimizerHersteller", resourceCulture);
            }
        }
        
        public static string RS_PoweroptimizerModell {
            get {
                return ResourceManager.GetString("RS_PoweroptimizerModell", resourceCulture);
            }
        }
        
        public static string RS_PraxisWertUmDieUhrGemittelt {
            get {
                return ResourceManager.GetString("RS_PraxisWertUmDieUhrGemittelt", resourceCulture);
            }
        }
        
        public static string RS_Prozent {
            get {
                return ResourceManager.GetString("RS_Prozent", resourceCulture);
            }
        }
        
        public static string RS_ProzentPVErtragZuVerbrauch {
            get {
                return ResourceManager.GetString("RS_ProzentPVErtragZuVerbrauch", resourceCulture);
            }
        }
        
        public static string RS_Punkt {
            get {
                return ResourceManager.GetString("RS_Punkt", resourceCulture);
            }
        }
        
        public static string RS_PunktRS {
            get {
                return ResourceManager.GetString("RS_PunktRS", resourceCulture);
            }
        }
        
        public static string RS_PVFEigenschaftenDegradation {
            get {
                return ResourceManager.GetString("RS_PVFEigenschaftenDegradation", resourceCulture);
            }
        }
        
        public static string RS_PVFEigenschaftenVerschattungDegradation {
            get {
                return ResourceManager.GetString("RS_PVFEigenschaftenVerschattungDegradation", resourceCulture);
            }
        }
        
        public static string RS_PVFeldEigenschaften {
            get {
                return ResourceManager.GetString("RS_PVFeldEigenschaften", resourceCulture);
            }
        }
        
        public static string RS_PvFeldEigenschaftenVerschattung {
            get {
                return ResourceManager.GetString("RS_PvFeldEigenschaftenVerschattung", resourceCulture);
            }
        }
        
        public static string RS_PVModulNichtGefundenErr {
            get {
                return ResourceManager.GetString("RS_PVModulNichtGefundenErr", resourceCulture);
            }
        }
        
        public static string RS_PVSOL3DViewerLoadingProgress {
            get {
                return ResourceManager.GetString("RS_PVSOL3DViewerLoadingProgress", resourceCulture);
            }
        }
        
        public static string RS_QuantityInverterEachKwpTotalKwp {
            get {
                return ResourceManager.GetString("RS_QuantityInverterEachKwpTotalKwp", resourceCulture);
            }
        }
        
        public static string RS_r {
            get {
                return ResourceManager.GetString("RS_r", resourceCulture);
            }
        }
        
        public static string RS_Screenshot {
            get {
                return ResourceManager.GetString("RS_Screenshot", resourceCulture);
            }
        }
        
        public static string RS_ScreenshotGroup_CablePlan {
            get {
                return ResourceManager.GetString("RS_ScreenshotGroup_CablePlan", resourceCulture);
            }
        }
        
        public static string RS_ScreenshotGroup_HighVoltageWiring {
            get {
                return ResourceManager.GetString("RS_ScreenshotGroup_HighVoltageWiring", resourceCulture);
            }
        }
        
        public static string RS_ScreenshotGroup_ModuleOccupation {
            get {
                return ResourceManager.GetString("RS_ScreenshotGroup_ModuleOccupation", resourceCulture);
            }
        }
        
        public static string RS_ScreenshotGroup_ModuleWiring {
            get {
                return ResourceManager.GetString("RS_ScreenshotGroup_ModuleWiring", resourceCulture);
            }
        }
        
        public static string RS_ScreenshotGroup_ShadingEnvironment {
            get {
                return ResourceManager.GetString("RS_ScreenshotGroup_ShadingEnvironment", resourceCulture);
            }
        }
        
        public static string RS_ScreenshotXPathFehlt {
            get {
                return ResourceManager.GetString("RS_ScreenshotXPathFehlt", resourceCulture);
            }
        }
        
        public static string RS_SeeSaw81 {
            get {
                return ResourceManager.GetString("RS_SeeSaw81", resourceCulture);
            }
        }
        
        public static string RS_Simulationsberechnungen_erfolgreich_beendet {
            get {
                return ResourceManager.GetString("RS_Simulationsberechnungen_erfolgreich_beendet", resourceCulture);
            }
        }
        
        public static string RS_Simulationsschritt {
            get {
                return ResourceManager.GetString("RS_Simulationsschritt", resourceCulture);
            }
        }
        
        public static string RS_SingleConsumer {
            get {
                return ResourceManager.GetString("RS_SingleConsumer", resourceCulture);
            }
        }
        
        public static string RS_Spaces {
            get {
                return ResourceManager.GetString("RS_Spaces", resourceCulture);
            }
        }
        
        public static string RS_Spannungskoeffizient {
            get {
                return ResourceManager.GetString("RS_Spannungskoeffizient", resourceCulture);
            }
        }
        
        public static string RS_Stk {
            get {
                return ResourceManager.GetString("RS_Stk", resourceCulture);
            }
        }
        
        public static string RS_Strg {
            get {
                return ResourceManager.GetString("RS_Strg", resourceCulture);
            }
        }
        
        public static string RS_Strich {
            get {
                return ResourceManager.GetString("RS_Strich", resourceCulture);
            }
        }
        
        /// <summary>
        /// RS_StringNumber and RS_StringNumber2 are separate keys, read independently.
        /// </summary>
        public static string RS_StringNumber {
            get {
                return ResourceManager.GetString("RS_StringNumber", resourceCulture);
            }
        }
        
        public static string RS_StringNumber2 {
            get {
                return ResourceManager.GetString("RS_StringNumber2", resourceCulture);
            }
        }
        
        public static string RS_Stromkoeffizient {
            get {
                return ResourceManager.GetString("RS_Stromkoeffizient", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like RS_Minutenauflösung, the key contains ö and must match the entry name exactly.
        /// </summary>
        public static string RS_Stundenauflösung {
            get {
                return ResourceManager.GetString("RS_Stundenauflösung", resourceCulture);
            }
        }
        
        public static string RS_StundenwerteNewLongNotationDemand {
            get {
                return ResourceManager.GetString("RS_StundenwerteNewLongNotationDemand", resourceCulture);
            }
        }
        
        public static string RS_SurplusConsumer {
            get {
                return ResourceManager.GetString("RS_SurplusConsumer", resourceCulture);
            }
        }
        
        /// <summary>
        /// RS_SVG reads the table, while RS_Svg below returns the constant text RS_Svg, so the two
        /// can differ.
        /// </summary>
        public static string RS_SVG {
            get {
                return ResourceManager.GetString("RS_SVG", resourceCulture);
            }
        }
        
        public static string RS_Tab {
            get {
                return ResourceManager.GetString("RS_Tab", resourceCulture);
            }
        }
        
        public static string RS_Tab_t {
            get {
                return ResourceManager.GetString("RS_Tab_t", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lowercase rs_ prefix is kept in the key, as for the rs_Grafik entries.
        /// </summary>
        public static string rs_Tarifzeit_00 {
            get {
                return ResourceManager.GetString("rs_Tarifzeit_00", resourceCulture);
            }
        }
        
        public static string RS_Tilesremaining {
            get {
                return ResourceManager.GetString("RS_Tilesremaining", resourceCulture);
            }
        }
        
        public static string RS_TitleBalance12 {
            get {
                return ResourceManager.GetString("RS_TitleBalance12", resourceCulture);
            }
        }
        
        public static string RS_Tortengrafik {
            get {
                return ResourceManager.GetString("RS_Tortengrafik", resourceCulture);
            }
        }
        
        public static string RS_Unendlich2345 {
            get {
                return ResourceManager.GetString("RS_Unendlich2345", resourceCulture);
            }
        }
        
        public static string RS_UnknownType {
            get {
                return ResourceManager.GetString("RS_UnknownType", resourceCulture);
            }
        }
        
        public static string RS_V {
            get {
                return ResourceManager.GetString("RS_V", resourceCulture);
            }
        }
        
        public static string RS_Verbrauchergruppe {
            get {
                return ResourceManager.GetString("RS_Verbrauchergruppe", resourceCulture);
            }
        }
        
        public static string RS_VergroesserungInZusatzfenster {
            get {
                return ResourceManager.GetString("RS_VergroesserungInZusatzfenster", resourceCulture);
            }
        }
        
        public static string RS_ViertelstundenwerteNewLongNotationDemand {
            get {
                return ResourceManager.GetString("RS_ViertelstundenwerteNewLongNotationDemand", resourceCulture);
            }
        }
        
        public static string RS_View {
            get {
                return ResourceManager.GetString("RS_View", resourceCulture);
            }
        }
        
        public static string RS_W {
            get {
                return ResourceManager.GetString("RS_W", resourceCulture);
            }
        }
        
        public static string RS_WaehrungString {
            get {
                return ResourceManager.GetString("RS_WaehrungString", resourceCulture);
            }
        }
        
        public static string RS_Watt {
            get {
                return ResourceManager.GetString("RS_Watt", resourceCulture);
            }
        }
        
        public static string RS_Wirtschaftlich {
            get {
                return ResourceManager.GetString("RS_Wirtschaftlich", resourceCulture);
            }
        }
        
        public static string RS_WrCouldNotBeLoadedAndImported {
            get {
                return ResourceManager.GetString("RS_WrCouldNotBeLoadedAndImported", resourceCulture);
            }
        }
        
        public static string RS_WRNichtGefundenErr {
            get {
                return ResourceManager.GetString("RS_WRNichtGefundenErr", resourceCulture);
            }
        }
        
        public static string RS_Zeichen_Minus {
            get {
                return ResourceManager.GetString("RS_Zeichen_Minus", resourceCulture);
            }
        }
        
        public static string RS_ZeroValue {
            get {
                return ResourceManager.GetString("RS_ZeroValue", resourceCulture);
            }
        }
        
        public static string RV_Main_Dach {
            get {
                return ResourceManager.GetString("RV_Main_Dach", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps this exact mixed casing, so changing the casing here alone would break the
        /// lookup.
        /// </summary>
        public static string RV_Main_ModulpreissYstemRechner {
            get {
                return ResourceManager.GetString("RV_Main_ModulpreissYstemRechner", resourceCulture);
            }
        }
        
        public static string RV_Main_PhotoPlan {
            get {
                return ResourceManager.GetString("RV_Main_PhotoPlan", resourceCulture);
            }
        }
        
        public static string TT_Chart {
            get {
                return ResourceManager.GetString("TT_Chart", resourceCulture);
            }
        }
        
        public static string TT_DiagrammTooltip {
            get {
                return ResourceManager.GetString("TT_DiagrammTooltip", resourceCulture);
            }
        }
        
        public static string Wrb_Ueberpruefung {
            get {
                return ResourceManager.GetString("Wrb_Ueberpruefung", resourceCulture);
            }
        }
        
        /// <summary>
        /// RS_Anlage1 and the getters after it read the table like the rest, except RS_Carpetplot,
        /// RS_Png and RS_Svg.
        /// </summary>
        public static string RS_Anlage1 {
            get {
                return ResourceManager.GetString("RS_Anlage1", resourceCulture);
            }
        }
        
        /// <summary>
        /// No lookup happens here, so resourceCulture has no effect and the result is never null.
        /// </summary>
        public static string RS_Carpetplot {
            get {
                // Case twin of RS_CarpetPlot: the build keeps only one of the two resx entries, so the
                // value (as every entry's, its own name) is given here.
                return nameof(RS_Carpetplot);
            }
        }
        
        public static string RS_Entfernen {
            get {
                return ResourceManager.GetString("RS_Entfernen", resourceCulture);
            }
        }
        
        public static string RS_Erstellen {
            get {
                return ResourceManager.GetString("RS_Erstellen", resourceCulture);
            }
        }
        
        public static string RS_MeineTestAnlage {
            get {
                return ResourceManager.GetString("RS_MeineTestAnlage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Renaming this property changes the text it returns, because nameof follows the name.
        /// </summary>
        public static string RS_Png {
            get {
                // Case twin of RS_PNG: the build keeps only one of the two resx entries, so the
                // value (as every entry's, its own name) is given here.
                return nameof(RS_Png);
            }
        }
        
        /// <summary>
        /// Returns the same text in every culture, unlike RS_SVG above, whose value comes from the
        /// table.
        /// </summary>
        public static string RS_Svg {
            get {
                // Case twin of RS_SVG: the build keeps only one of the two resx entries, so the
                // value (as every entry's, its own name) is given here.
                return nameof(RS_Svg);
            }
        }
        
        public static string RS_VerschaltungsUeberpruefung {
            get {
                return ResourceManager.GetString("RS_VerschaltungsUeberpruefung", resourceCulture);
            }
        }
        
        public static string RS_proKWh {
            get {
                return ResourceManager.GetString("RS_proKWh", resourceCulture);
            }
        }
        
        /// <summary>
        /// The whole name, digits and underscores included, is the key. Like the others it is read
        /// fresh on every access, so a change of resourceCulture shows at once.
        /// </summary>
        public static string RS_Ah_bei_80Watt_Entladestrom {
            get {
                return ResourceManager.GetString("RS_Ah_bei_80Watt_Entladestrom", resourceCulture);
            }
        }
    }
}
