namespace BravoMex.Infrastructure.Resources.Properties {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class Resources {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monatliche Verbrauchswerte können mit Tageslastprofilen versehen werden. ähnelt.
        /// </summary>
        public static string RS_MonatlicheVerbrauchswerteKoennenMitTageslastprofilenVersehenWerden {
            get {
                return ResourceManager.GetString("RS_MonatlicheVerbrauchswerteKoennenMitTageslastprofilenVersehenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monats-/Jahresverbrauch net-Metering ähnelt.
        /// </summary>
        public static string RS_Monats_JahresverbrauchNetMetering {
            get {
                return ResourceManager.GetString("RS_Monats_JahresverbrauchNetMetering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monatssaldo nach Kappung [kWh] ähnelt.
        /// </summary>
        public static string rs_Monatssaldo_nach_Kappung {
            get {
                return ResourceManager.GetString("rs_Monatssaldo_nach_Kappung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monatswerte ähnelt.
        /// </summary>
        public static string RS_Monatswerte {
            get {
                return ResourceManager.GetString("RS_Monatswerte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motor-Leistung ähnelt.
        /// </summary>
        public static string RS_MotorLeistung {
            get {
                return ResourceManager.GetString("RS_MotorLeistung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motorleistung (kW) ähnelt.
        /// </summary>
        public static string RS_MotorLeistungInKw {
            get {
                return ResourceManager.GetString("RS_MotorLeistungInKw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Montag: ähnelt.
        /// </summary>
        public static string RS_MoWochentag {
            get {
                return ResourceManager.GetString("RS_MoWochentag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MPP ähnelt.
        /// </summary>
        public static string RS_MPP {
            get {
                return ResourceManager.GetString("RS_MPP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Spannungen der Stränge sind unterschiedlich. ähnelt.
        /// </summary>
        public static string RS_MPP_Spannungen_der_Stränge_sind_unterschiedlich {
            get {
                return ResourceManager.GetString("RS_MPP_Spannungen_der_Stränge_sind_unterschiedlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ströme innerhalb der Stränge sind unterschiedlich. ähnelt.
        /// </summary>
        public static string RS_MPP_Ströme_innerhalb_der_Stränge_sind_unterschiedlich {
            get {
                return ResourceManager.GetString("RS_MPP_Ströme_innerhalb_der_Stränge_sind_unterschiedlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MPP-Anpassungswirkungsgrade ähnelt.
        /// </summary>
        public static string RS_MPPAnpassungswirkungsgrade {
            get {
                return ResourceManager.GetString("RS_MPPAnpassungswirkungsgrade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MPP-Spannung ähnelt.
        /// </summary>
        public static string RS_MPPSpannung {
            get {
                return ResourceManager.GetString("RS_MPPSpannung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MPP-Spannung LL (V) ähnelt.
        /// </summary>
        public static string RS_MPPSpannung_LL_inV {
            get {
                return ResourceManager.GetString("RS_MPPSpannung_LL_inV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MPP-Spannung (V) ähnelt.
        /// </summary>
        public static string RS_MPPSpannung_V {
            get {
                return ResourceManager.GetString("RS_MPPSpannung_V", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MPP-Spannung des Moduls größer als max. MPP-Spannung des Leistungsoptimierers ähnelt.
        /// </summary>
        public static string RS_MppSpannungDesModulsGroesserAlsMaxMppSpannungDesLeistungsoptimierers {
            get {
                return ResourceManager.GetString("RS_MppSpannungDesModulsGroesserAlsMaxMppSpannungDesLeistungsoptimierers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MPP-Strom LL (A) ähnelt.
        /// </summary>
        public static string RS_MPPStrom_LL_inA {
            get {
                return ResourceManager.GetString("RS_MPPStrom_LL_inA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MppStromDesModulsGroesserAlsMaxEingangsstromDesLeistungsoptimierers ähnelt.
        /// </summary>
        public static string RS_MppStromDesModulsGroesserAlsMaxEingangsstromDesLeistungsoptimierers {
            get {
                return ResourceManager.GetString("RS_MppStromDesModulsGroesserAlsMaxEingangsstromDesLeistungsoptimierers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MPP-Tracker ähnelt.
        /// </summary>
        public static string RS_MPPTracker {
            get {
                return ResourceManager.GetString("RS_MPPTracker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MPP-Tracker-Auswahl ähnelt.
        /// </summary>
        public static string RS_MPPTrackerAuswahl {
            get {
                return ResourceManager.GetString("RS_MPPTrackerAuswahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möglichst gleich auslasten ähnelt.
        /// </summary>
        public static string RS_MPPTrackerMoeglichstGleichAuslasten {
            get {
                return ResourceManager.GetString("RS_MPPTrackerMoeglichstGleichAuslasten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möglichst maximal belegen ähnelt.
        /// </summary>
        public static string RS_MPPTrackerMoeglichstMaximalBelegen {
            get {
                return ResourceManager.GetString("RS_MPPTrackerMoeglichstMaximalBelegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MPP-Tracker (Typ 1) ähnelt.
        /// </summary>
        public static string RS_MppTrackerTyp1 {
            get {
                return ResourceManager.GetString("RS_MppTrackerTyp1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MPP-Tracker (Typ 2) ähnelt.
        /// </summary>
        public static string RS_MppTrackerTyp2 {
            get {
                return ResourceManager.GetString("RS_MppTrackerTyp2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MPP-Tracker (Typ 3) ähnelt.
        /// </summary>
        public static string RS_MppTrackerTyp3 {
            get {
                return ResourceManager.GetString("RS_MppTrackerTyp3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Multi-Cluster-Box ähnelt.
        /// </summary>
        public static string RS_MultiClusterBox {
            get {
                return ResourceManager.GetString("RS_MultiClusterBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachführung ähnelt.
        /// </summary>
        public static string RS_Nachfuehrung {
            get {
                return ResourceManager.GetString("RS_Nachfuehrung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die An der Nord-Süd-Richtung ausgerichtet ähnelt.
        /// </summary>
        public static string RS_NachNordenAusrichen {
            get {
                return ResourceManager.GetString("RS_NachNordenAusrichen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachtabsenkung ähnelt.
        /// </summary>
        public static string RS_Nachtabsenkung {
            get {
                return ResourceManager.GetString("RS_Nachtabsenkung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachtabsenkungstemperatur ähnelt.
        /// </summary>
        public static string RS_NachtabsenkungTemperatur {
            get {
                return ResourceManager.GetString("RS_NachtabsenkungTemperatur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachtverbrauch ähnelt.
        /// </summary>
        public static string RS_Nachtverbrauch {
            get {
                return ResourceManager.GetString("RS_Nachtverbrauch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachtverbrauch (W) ähnelt.
        /// </summary>
        public static string RS_NachtverbrauchInW {
            get {
                return ResourceManager.GetString("RS_NachtverbrauchInW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nach Typ gruppieren ähnelt.
        /// </summary>
        public static string RS_NachTypGruppieren {
            get {
                return ResourceManager.GetString("RS_NachTypGruppieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string RS_Name {
            get {
                return ResourceManager.GetString("RS_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Text darf nicht mit dem Leerzeichen beginnen. ähnelt.
        /// </summary>
        public static string RS_NameDarfNichtMitLeerzeichenBeginnen {
            get {
                return ResourceManager.GetString("RS_NameDarfNichtMitLeerzeichenBeginnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name der Modulfläche ähnelt.
        /// </summary>
        public static string RS_NameDerModulflaeche {
            get {
                return ResourceManager.GetString("RS_NameDerModulflaeche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name der Vorlage ähnelt.
        /// </summary>
        public static string RS_NameDerVorlage {
            get {
                return ResourceManager.GetString("RS_NameDerVorlage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Namen ändern ähnelt.
        /// </summary>
        public static string RS_NamenAendern {
            get {
                return ResourceManager.GetString("RS_NamenAendern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nebenerwerbsviehzucht ähnelt.
        /// </summary>
        public static string RS_Nebenerwerbsviehzucht {
            get {
                return ResourceManager.GetString("RS_Nebenerwerbsviehzucht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die National Electrical Code (NEC), nur für USA gültig ähnelt.
        /// </summary>
        public static string RS_NECNurFuerUSA {
            get {
                return ResourceManager.GetString("RS_NECNurFuerUSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neigung ähnelt.
        /// </summary>
        public static string RS_Neigung {
            get {
                return ResourceManager.GetString("RS_Neigung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neigung-Drehachse ähnelt.
        /// </summary>
        public static string rs_Neigung_Drehachse {
            get {
                return ResourceManager.GetString("rs_Neigung_Drehachse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neigung der Module ähnelt.
        /// </summary>
        public static string RS_NeigungDerModule {
            get {
                return ResourceManager.GetString("RS_NeigungDerModule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Neigung der Module ist zu groß. ähnelt.
        /// </summary>
        public static string RS_NeigungDerModuleZuGross {
            get {
                return ResourceManager.GetString("RS_NeigungDerModuleZuGross", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Neigung der Module ist zu klein. ähnelt.
        /// </summary>
        public static string RS_NeigungDerModuleZuKlein {
            get {
                return ResourceManager.GetString("RS_NeigungDerModuleZuKlein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neigung optimieren ähnelt.
        /// </summary>
        public static string RS_NeigungOptimieren {
            get {
                return ResourceManager.GetString("RS_NeigungOptimieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neigungswinkel der Drehachse optimieren ähnelt.
        /// </summary>
        public static string RS_NeigungswinkelDerDrehachseOptimieren {
            get {
                return ResourceManager.GetString("RS_NeigungswinkelDerDrehachseOptimieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein ähnelt.
        /// </summary>
        public static string RS_Nein {
            get {
                return ResourceManager.GetString("RS_Nein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nennheizleistung ähnelt.
        /// </summary>
        public static string RS_NennHeizleistung {
            get {
                return ResourceManager.GetString("RS_NennHeizleistung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nennkapazität ähnelt.
        /// </summary>
        public static string RS_Nennkapazitaet {
            get {
                return ResourceManager.GetString("RS_Nennkapazitaet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nennleistung ähnelt.
        /// </summary>
        public static string RS_Nennleistung {
            get {
                return ResourceManager.GetString("RS_Nennleistung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nennleistung größer als Generatorleistung ähnelt.
        /// </summary>
        public static string RS_NennleistungGroesserGeneratorleistung {
            get {
                return ResourceManager.GetString("RS_NennleistungGroesserGeneratorleistung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nennleistung (kW) ähnelt.
        /// </summary>
        public static string RS_NennleistungInKw {
            get {
                return ResourceManager.GetString("RS_NennleistungInKw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nennleistung (W) ähnelt.
        /// </summary>
        public static string RS_NennleistungInW {
            get {
                return ResourceManager.GetString("RS_NennleistungInW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nennspannung ähnelt.
        /// </summary>
        public static string RS_Nennspannung {
            get {
                return ResourceManager.GetString("RS_Nennspannung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nennspannung (V) ähnelt.
        /// </summary>
        public static string RS_NennspannungInV {
            get {
                return ResourceManager.GetString("RS_NennspannungInV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Net-Metering-Tarifzeiten ähnelt.
        /// </summary>
        public static string RS_NetMeeteringTarifzeitInfo {
            get {
                return ResourceManager.GetString("RS_NetMeeteringTarifzeitInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Net-Metering ähnelt.
        /// </summary>
        public static string RS_NetMetering {
            get {
                return ResourceManager.GetString("RS_NetMetering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Net-Metering-Tarife ähnelt.
        /// </summary>
        public static string RS_NetMeteringTarife {
            get {
                return ResourceManager.GetString("RS_NetMeteringTarife", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Net Metering Tariff ähnelt.
        /// </summary>
        public static string RS_NetMeteringTariff {
            get {
                return ResourceManager.GetString("RS_NetMeteringTariff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netto ähnelt.
        /// </summary>
        public static string RS_Netto {
            get {
                return ResourceManager.GetString("RS_Netto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netz ähnelt.
        /// </summary>
        public static string RS_Netz {
            get {
                return ResourceManager.GetString("RS_Netz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1-p/AC-Batterie-WR entspricht nicht dem 1-phasigen Netz ähnelt.
        /// </summary>
        public static string RS_Netz1PhasigBattWrNicht1Phasig {
            get {
                return ResourceManager.GetString("RS_Netz1PhasigBattWrNicht1Phasig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das 1-Phasige Netz entspricht nicht den ausgewählten Netz-Erzeugern. Dabei ist insbesondere der PV-String mit mehr als einer Phase vorgesehen. ähnelt.
        /// </summary>
        public static string RS_Netz1PhasigGeneratorMehrphasig {
            get {
                return ResourceManager.GetString("RS_Netz1PhasigGeneratorMehrphasig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die geplanter Wechselrichter 2-p (nicht 1-p/AC-Batterie) ähnelt.
        /// </summary>
        public static string RS_Netz1PhasigWrMehrphasig {
            get {
                return ResourceManager.GetString("RS_Netz1PhasigWrMehrphasig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1-p (AC) Batterie-WR entspricht nicht dem 2-phasigen Netz ähnelt.
        /// </summary>
        public static string RS_Netz2PhasigBattWrNicht2Phasig {
            get {
                return ResourceManager.GetString("RS_Netz2PhasigBattWrNicht2Phasig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netz ist 2-phasig, Generator ist 3-phasig - sollten Sie den Abgleich vom Hersteller überprüfen lassen ähnelt.
        /// </summary>
        public static string RS_Netz2PhasigGenerator3Phasig {
            get {
                return ResourceManager.GetString("RS_Netz2PhasigGenerator3Phasig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netz ist 2-phasig, Wechselrichter ist 3-phasig ähnelt.
        /// </summary>
        public static string RS_Netz2phasigWr3phasig {
            get {
                return ResourceManager.GetString("RS_Netz2phasigWr3phasig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das 3-Phasige Netz entspricht nicht den ausgewählten Netz-Erzeugern. ähnelt.
        /// </summary>
        public static string RS_Netz3PhasigGenerotorNicht3Phasig {
            get {
                return ResourceManager.GetString("RS_Netz3PhasigGenerotorNicht3Phasig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzanschluss ähnelt.
        /// </summary>
        public static string RS_Netzanschluss {
            get {
                return ResourceManager.GetString("RS_Netzanschluss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzautark ähnelt.
        /// </summary>
        public static string RS_Netzautark {
            get {
                return ResourceManager.GetString("RS_Netzautark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzbezug ähnelt.
        /// </summary>
        public static string RS_Netzbezug {
            get {
                return ResourceManager.GetString("RS_Netzbezug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzeinspeisung ähnelt.
        /// </summary>
        public static string RS_Netzeinspeisung {
            get {
                return ResourceManager.GetString("RS_Netzeinspeisung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzgekoppelt ähnelt.
        /// </summary>
        public static string RS_Netzgekoppelt {
            get {
                return ResourceManager.GetString("RS_Netzgekoppelt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzspannung ähnelt.
        /// </summary>
        public static string RS_Netzspannung {
            get {
                return ResourceManager.GetString("RS_Netzspannung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die ausgewählte Netzspannung von 120 V ist nicht passend zur Wechselrichterbetriebsspannung. ähnelt.
        /// </summary>
        public static string RS_Netzspannung120VNichtPassendWrSpannung {
            get {
                return ResourceManager.GetString("RS_Netzspannung120VNichtPassendWrSpannung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die ausgewählte Netzspannung von 230 V ist nicht passend zur Wechselrichterbetriebsspannung. ähnelt.
        /// </summary>
        public static string RS_Netzspannung230NichtPassendWrSpannung {
            get {
                return ResourceManager.GetString("RS_Netzspannung230NichtPassendWrSpannung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzspannung (Phase - Nullleiter) ähnelt.
        /// </summary>
        public static string RS_NetzspannungZwischenPhaseUndNullleiter {
            get {
                return ResourceManager.GetString("RS_NetzspannungZwischenPhaseUndNullleiter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netz- und Anlagenschutz (doppelt) ähnelt.
        /// </summary>
        public static string RS_NetzUndAnlagenschutz_doppelt {
            get {
                return ResourceManager.GetString("RS_NetzUndAnlagenschutz_doppelt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netz- und Anlagenschutz (einfach) ähnelt.
        /// </summary>
        public static string RS_NetzUndAnlagenschutz_einfach {
            get {
                return ResourceManager.GetString("RS_NetzUndAnlagenschutz_einfach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die N.-/A.-S. ähnelt.
        /// </summary>
        public static string RS_NetzUndAnlagenschutz_KURZ {
            get {
                return ResourceManager.GetString("RS_NetzUndAnlagenschutz_KURZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netz- und Anlagenschutz (vereinfacht) ähnelt.
        /// </summary>
        public static string RS_NetzUndAnlagenschutz_vereinfacht {
            get {
                return ResourceManager.GetString("RS_NetzUndAnlagenschutz_vereinfacht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für die Aktivierung der Datenbanksynchronisation zwischen Rechnern in einem Netzwerks ist eine Netzwerklizenz notwendig. ähnelt.
        /// </summary>
        public static string RS_NetzwerklizenzNichtVerfuegbar {
            get {
                return ResourceManager.GetString("RS_NetzwerklizenzNichtVerfuegbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neu ähnelt.
        /// </summary>
        public static string RS_Neu {
            get {
                return ResourceManager.GetString("RS_Neu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die neue Gutschrift ähnelt.
        /// </summary>
        public static string RS_neue_Gutschrift {
            get {
                return ResourceManager.GetString("RS_neue_Gutschrift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die neue Features und Verbesserungen ähnelt.
        /// </summary>
        public static string RS_NeueFeaturesUndVerbesserungen {
            get {
                return ResourceManager.GetString("RS_NeueFeaturesUndVerbesserungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist eine neue Photoplan-Version verfügbar ähnelt.
        /// </summary>
        public static string RS_NeuePhotoplanVersion {
            get {
                return ResourceManager.GetString("RS_NeuePhotoplanVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist eine neue Programmversion verfügbar ähnelt.
        /// </summary>
        public static string RS_NeueProgrammversion {
            get {
                return ResourceManager.GetString("RS_NeueProgrammversion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Artikel ähnelt.
        /// </summary>
        public static string RS_NeuerArtikel {
            get {
                return ResourceManager.GetString("RS_NeuerArtikel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Einzelverbraucher ähnelt.
        /// </summary>
        public static string RS_NeuerEinzelverbraucher {
            get {
                return ResourceManager.GetString("RS_NeuerEinzelverbraucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist eine neuere Version des Datensatzes verfügbar ähnelt.
        /// </summary>
        public static string RS_NeuereVersionDesDatensatzesVerfuegbar {
            get {
                return ResourceManager.GetString("RS_NeuereVersionDesDatensatzesVerfuegbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Tarif ähnelt.
        /// </summary>
        public static string RS_NeuerTarif {
            get {
                return ResourceManager.GetString("RS_NeuerTarif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Verbraucher ähnelt.
        /// </summary>
        public static string RS_NeuerVerbraucher {
            get {
                return ResourceManager.GetString("RS_NeuerVerbraucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Wechselrichter ähnelt.
        /// </summary>
        public static string RS_NeuerWechselrichter {
            get {
                return ResourceManager.GetString("RS_NeuerWechselrichter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neues Lastprofil ähnelt.
        /// </summary>
        public static string RS_NeuesLastprofil {
            get {
                return ResourceManager.GetString("RS_NeuesLastprofil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neues Projekt ähnelt.
        /// </summary>
        public static string RS_NeuesProjekt {
            get {
                return ResourceManager.GetString("RS_NeuesProjekt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neues Projekt erstellen ähnelt.
        /// </summary>
        public static string RS_NeuesProjekt_Link {
            get {
                return ResourceManager.GetString("RS_NeuesProjekt_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neues PV-Modul ähnelt.
        /// </summary>
        public static string RS_NeuesPVModul {
            get {
                return ResourceManager.GetString("RS_NeuesPVModul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die die neuste Version aus der Datenbank ähnelt.
        /// </summary>
        public static string RS_NeuesteVersionAusDerDatenbank {
            get {
                return ResourceManager.GetString("RS_NeuesteVersionAusDerDatenbank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die neues Unternehmen ähnelt.
        /// </summary>
        public static string RS_NeuesUnternehmen {
            get {
                return ResourceManager.GetString("RS_NeuesUnternehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue VDI-Lastprofile ähnelt.
        /// </summary>
        public static string RS_NeueVdiLastprofile {
            get {
                return ResourceManager.GetString("RS_NeueVdiLastprofile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Vorlage ähnelt.
        /// </summary>
        public static string RS_NeueVorlage {
            get {
                return ResourceManager.GetString("RS_NeueVorlage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuigkeiten in PVsol ähnelt.
        /// </summary>
        public static string rs_Neuigkeiten_PVSOL {
            get {
                return ResourceManager.GetString("rs_Neuigkeiten_PVSOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NeuIn2021R1 ähnelt.
        /// </summary>
        public static string RS_NeuIn2021R1 {
            get {
                return ResourceManager.GetString("RS_NeuIn2021R1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  ähnelt.
        /// </summary>
        public static string RS_NeuIn2021R1premiumlos {
            get {
                return ResourceManager.GetString("RS_NeuIn2021R1premiumlos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  ähnelt.
        /// </summary>
        public static string RS_NeuIn2022R1premiumlos {
            get {
                return ResourceManager.GetString("RS_NeuIn2022R1premiumlos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neutralleiter: N ähnelt.
        /// </summary>
        public static string RS_NeutralleiterN {
            get {
                return ResourceManager.GetString("RS_NeutralleiterN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neutralleiter mit Schutzfunktion: PEN ähnelt.
        /// </summary>
        public static string RS_NeutralleiterSchutzfunktionPEN {
            get {
                return ResourceManager.GetString("RS_NeutralleiterSchutzfunktionPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die News vom Magazin SOWIESO ähnelt.
        /// </summary>
        public static string RS_NewsVonMagazinSowieso {
            get {
                return ResourceManager.GetString("RS_NewsVonMagazinSowieso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NH-Sicherung ähnelt.
        /// </summary>
        public static string RS_NHSicherung {
            get {
                return ResourceManager.GetString("RS_NHSicherung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ni-Cd ähnelt.
        /// </summary>
        public static string RS_Ni_Cd {
            get {
                return ResourceManager.GetString("RS_Ni_Cd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht alle Module sind mit Optimizern ausgestattet. Sie sollten die Verschaltung vom Hersteller des Optimizers überprüfen lassen!. ähnelt.
        /// </summary>
        public static string RS_Nicht_alle_Module_sind_mit_Optimizern_ausgestattet__Sie_sollten_die_Verschaltung_vom_Hersteller_des_Optimizers_überprüfen_lassen_ {
            get {
                return ResourceManager.GetString("RS_Nicht_alle_Module_sind_mit_Optimizern_ausgestattet__Sie_sollten_die_Verschaltung_vom_Hersteller_des_Optimizers_überprüfen_lassen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht mehr als drei Batteriestränge hintereinander möglich. ähnelt.
        /// </summary>
        public static string RS_Nicht_mehr_als_drei_Batteriestränge {
            get {
                return ResourceManager.GetString("RS_Nicht_mehr_als_drei_Batteriestränge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nicht belegt ähnelt.
        /// </summary>
        public static string RS_NichtBelegt {
            get {
                return ResourceManager.GetString("RS_NichtBelegt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nicht berechnet ähnelt.
        /// </summary>
        public static string RS_NichtBerechnet {
            get {
                return ResourceManager.GetString("RS_NichtBerechnet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nicht berichten ähnelt.
        /// </summary>
        public static string RS_NichtBerichten {
            get {
                return ResourceManager.GetString("RS_NichtBerichten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht genug MPP-Tracker. ähnelt.
        /// </summary>
        public static string RS_NichtGenugMPP {
            get {
                return ResourceManager.GetString("RS_NichtGenugMPP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht lieferbare Produkte ähnelt.
        /// </summary>
        public static string RS_NichtLieferbareProdukte {
            get {
                return ResourceManager.GetString("RS_NichtLieferbareProdukte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nicht möglich ähnelt.
        /// </summary>
        public static string RS_NichtMoeglich {
            get {
                return ResourceManager.GetString("RS_NichtMoeglich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht verfügbare PV-Leistung ähnelt.
        /// </summary>
        public static string RS_NichtVerfuegbarePVLeistung {
            get {
                return ResourceManager.GetString("RS_NichtVerfuegbarePVLeistung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht zum Projekt passende Inhalte ausblenden ähnelt.
        /// </summary>
        public static string RS_NichtZumProjektPassendeInhalteAusblenden {
            get {
                return ResourceManager.GetString("RS_NichtZumProjektPassendeInhalteAusblenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedertemperatur-Fußbodenheizung ähnelt.
        /// </summary>
        public static string RS_NiedertemperaturFußbodenheizung {
            get {
                return ResourceManager.GetString("RS_NiedertemperaturFußbodenheizung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine IV-Kennlinien verfügbar ähnelt.
        /// </summary>
        public static string RS_NoIvCurves {
            get {
                return ResourceManager.GetString("RS_NoIvCurves", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine NEC-Temperaturen für die PLZ {0} verfügbar ähnelt.
        /// </summary>
        public static string RS_NoNECTemperaturesForZIPCodeX {
            get {
                return ResourceManager.GetString("RS_NoNECTemperaturesForZIPCodeX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist zurzeit kein Drucker konfiguriert ähnelt.
        /// </summary>
        public static string RS_NoPrinter {
            get {
                return ResourceManager.GetString("RS_NoPrinter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nord ähnelt.
        /// </summary>
        public static string RS_Nord {
            get {
                return ResourceManager.GetString("RS_Nord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Norden ähnelt.
        /// </summary>
        public static string RS_Norden {
            get {
                return ResourceManager.GetString("RS_Norden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die N ähnelt.
        /// </summary>
        public static string RS_NordKurz {
            get {
                return ResourceManager.GetString("RS_NordKurz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nordost ähnelt.
        /// </summary>
        public static string RS_NordOst {
            get {
                return ResourceManager.GetString("RS_NordOst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nordosten ähnelt.
        /// </summary>
        public static string RS_Nordosten {
            get {
                return ResourceManager.GetString("RS_Nordosten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nordwest ähnelt.
        /// </summary>
        public static string RS_NordWest {
            get {
                return ResourceManager.GetString("RS_NordWest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nordwesten ähnelt.
        /// </summary>
        public static string RS_Nordwesten {
            get {
                return ResourceManager.GetString("RS_Nordwesten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Normale Effizienz ähnelt.
        /// </summary>
        public static string RS_NormaleEffizienz {
            get {
                return ResourceManager.GetString("RS_NormaleEffizienz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Normaußentemperatur ähnelt.
        /// </summary>
        public static string RS_Normaussentemperatur {
            get {
                return ResourceManager.GetString("RS_Normaussentemperatur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Normieren ähnelt.
        /// </summary>
        public static string RS_Normieren {
            get {
                return ResourceManager.GetString("RS_Normieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 2011 ähnelt.
        /// </summary>
        public static string RS_Normjahr2011 {
            get {
                return ResourceManager.GetString("RS_Normjahr2011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nov ähnelt.
        /// </summary>
        public static string RS_Nov {
            get {
                return ResourceManager.GetString("RS_Nov", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die November ähnelt.
        /// </summary>
        public static string RS_November {
            get {
                return ResourceManager.GetString("RS_November", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nur bei ähnelt.
        /// </summary>
        public static string RS_Nur_bei {
            get {
                return ResourceManager.GetString("RS_Nur_bei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es kann immer nur die neuste Version eines Unternehmens ausgewählt werden ähnelt.
        /// </summary>
        public static string RS_NurDieNeuesteVersionEinesUnternehmensKannAusgewaehltWerden {
            get {
                return ResourceManager.GetString("RS_NurDieNeuesteVersionEinesUnternehmensKannAusgewaehltWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur eigene Datensätze ähnelt.
        /// </summary>
        public static string RS_NurEigeneDatensaetze {
            get {
                return ResourceManager.GetString("RS_NurEigeneDatensaetze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur ein DC-gen.-Batteriesystem pro MPP-Tracker möglich ähnelt.
        /// </summary>
        public static string RS_NurEinDCGenBatteriesystemProMppTracker {
            get {
                return ResourceManager.GetString("RS_NurEinDCGenBatteriesystemProMppTracker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur ein DC-gek. Batteriesystem pro Wechselrichter möglich ähnelt.
        /// </summary>
        public static string RS_NurEinDCZKBatteriesystemProWR {
            get {
                return ResourceManager.GetString("RS_NurEinDCZKBatteriesystemProWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur für Trafo-Wechselrichter geeignet ähnelt.
        /// </summary>
        public static string RS_NurFuerTrafoWechselrichterGeeignet {
            get {
                return ResourceManager.GetString("RS_NurFuerTrafoWechselrichterGeeignet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur Heizung ähnelt.
        /// </summary>
        public static string RS_NurHeizung {
            get {
                return ResourceManager.GetString("RS_NurHeizung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur nachts ähnelt.
        /// </summary>
        public static string RS_NurNachts {
            get {
                return ResourceManager.GetString("RS_NurNachts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nur tags ähnelt.
        /// </summary>
        public static string RS_NurTags {
            get {
                return ResourceManager.GetString("RS_NurTags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur geeignet für Trafo-Wechselrichter ähnelt.
        /// </summary>
        public static string RS_NurTrafoWechselrichterGeeignet {
            get {
                return ResourceManager.GetString("RS_NurTrafoWechselrichterGeeignet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur Warmwasser ähnelt.
        /// </summary>
        public static string RS_NurWarmwasser {
            get {
                return ResourceManager.GetString("RS_NurWarmwasser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nutzbare Batterieenergie ähnelt.
        /// </summary>
        public static string RS_Nutzbare_Batterieenergie {
            get {
                return ResourceManager.GetString("RS_Nutzbare_Batterieenergie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nutzbare Batterieenergie [kWh] ähnelt.
        /// </summary>
        public static string RS_NutzbareBatterieenergieInKwh {
            get {
                return ResourceManager.GetString("RS_NutzbareBatterieenergieInKwh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nutzbare Batteriekapazität (C10) ähnelt.
        /// </summary>
        public static string RS_NutzbareBatteriekapazitaetC10 {
            get {
                return ResourceManager.GetString("RS_NutzbareBatteriekapazitaetC10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nutzbare PV-Energie ähnelt.
        /// </summary>
        public static string RS_NutzbarePVEnergie {
            get {
                return ResourceManager.GetString("RS_NutzbarePVEnergie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nutzerabhängig (z. B. Fernseher) ähnelt.
        /// </summary>
        public static string RS_NutzerabhaengigerVerbraucher_zBFernseher {
            get {
                return ResourceManager.GetString("RS_NutzerabhaengigerVerbraucher_zBFernseher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nutzerunabhängig (z. B. Kühlschrank) ähnelt.
        /// </summary>
        public static string RS_NutzerunabhaengigerVerbraucher_zBKuehlschrank {
            get {
                return ResourceManager.GetString("RS_NutzerunabhaengigerVerbraucher_zBKuehlschrank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nutzerverzeichnis ähnelt.
        /// </summary>
        public static string RS_Nutzerverzeichnis {
            get {
                return ResourceManager.GetString("RS_Nutzerverzeichnis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nutzung der PV-Energie ähnelt.
        /// </summary>
        public static string RS_NutzungDerPVEnergie {
            get {
                return ResourceManager.GetString("RS_NutzungDerPVEnergie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nutzungsbedingungen ähnelt.
        /// </summary>
        public static string RS_Nutzungsbedingungen {
            get {
                return ResourceManager.GetString("RS_Nutzungsbedingungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nutzungsdauer (in min) ähnelt.
        /// </summary>
        public static string RS_NutzungsdauerInMin {
            get {
                return ResourceManager.GetString("RS_NutzungsdauerInMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nutzungsdauer multipliziert mit Benutzungen pro Stunde überschreitet das zulässige Maximum ähnelt.
        /// </summary>
        public static string RS_NutzungsdauerMultipliziertBenutzungenProStundeOberhalbMaximum {
            get {
                return ResourceManager.GetString("RS_NutzungsdauerMultipliziertBenutzungenProStundeOberhalbMaximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Oben ähnelt.
        /// </summary>
        public static string RS_Oben {
            get {
                return ResourceManager.GetString("RS_Oben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Obere Grenze ähnelt.
        /// </summary>
        public static string RS_ObereGrenze {
            get {
                return ResourceManager.GetString("RS_ObereGrenze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Öl ähnelt.
        /// </summary>
        public static string RS_Oel {
            get {
                return ResourceManager.GetString("RS_Oel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Öl Brennwert ähnelt.
        /// </summary>
        public static string RS_OelBrennwert {
            get {
                return ResourceManager.GetString("RS_OelBrennwert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Offline ähnelt.
        /// </summary>
        public static string RS_Offline {
            get {
                return ResourceManager.GetString("RS_Offline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Offline-Datenbanken ähnelt.
        /// </summary>
        public static string RS_OfflineDatenbanken {
            get {
                return ResourceManager.GetString("RS_OfflineDatenbanken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Offline-Datenbanken verwenden (dauerhaft) ähnelt.
        /// </summary>
        public static string RS_OfflineDatenbankenVerwenden_dauerhaft {
            get {
                return ResourceManager.GetString("RS_OfflineDatenbankenVerwenden_dauerhaft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Offline-Datenbanken verwenden (einmalig) ähnelt.
        /// </summary>
        public static string RS_OfflineDatenbankenVerwenden_einmalig {
            get {
                return ResourceManager.GetString("RS_OfflineDatenbankenVerwenden_einmalig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ohne ähnelt.
        /// </summary>
        public static string RS_Ohne {
            get {
                return ResourceManager.GetString("RS_Ohne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ohne MC-Box ähnelt.
        /// </summary>
        public static string RS_OhneMcBox {
            get {
                return ResourceManager.GetString("RS_OhneMcBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OK ähnelt.
        /// </summary>
        public static string RS_OK {
            get {
                return ResourceManager.GetString("RS_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Okt ähnelt.
        /// </summary>
        public static string RS_Okt {
            get {
                return ResourceManager.GetString("RS_Okt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Oktober ähnelt.
        /// </summary>
        public static string RS_Oktober {
            get {
                return ResourceManager.GetString("RS_Oktober", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eine oder mehrere Ond-Dateien auswählen ähnelt.
        /// </summary>
        public static string RS_OndDateienAuswaehlen {
            get {
                return ResourceManager.GetString("RS_OndDateienAuswaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ond-Datei-Import ähnelt.
        /// </summary>
        public static string RS_ONDDateiImport {
            get {
                return ResourceManager.GetString("RS_ONDDateiImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Online ähnelt.
        /// </summary>
        public static string RS_Online {
            get {
                return ResourceManager.GetString("RS_Online", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Online-Datenbanken ähnelt.
        /// </summary>
        public static string RS_OnlineDatenbanken {
            get {
                return ResourceManager.GetString("RS_OnlineDatenbanken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Onlineshop ähnelt.
        /// </summary>
        public static string RS_Onlineshop {
            get {
                return ResourceManager.GetString("RS_Onlineshop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge für die Adresse des Onlineshops.
        /// </summary>
        public static string RS_OnlineshopUrl {
            get {
                return ResourceManager.GetString("RS_OnlineshopUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Optimizer ähnelt.
        /// </summary>
        public static string RS_Optimizer {
            get {
                return ResourceManager.GetString("RS_Optimizer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Optimizer-Modus ähnelt.
        /// </summary>
        public static string RS_OptimizerMode {
            get {
                return ResourceManager.GetString("RS_OptimizerMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Optimum ähnelt.
        /// </summary>
        public static string RS_Optimum {
            get {
                return ResourceManager.GetString("RS_Optimum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Optionen ähnelt.
        /// </summary>
        public static string RS_Optionen {
            get {
                return ResourceManager.GetString("RS_Optionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Orientierung zum Dach ähnelt.
        /// </summary>
        public static string RS_OrientierungZumDach {
            get {
                return ResourceManager.GetString("RS_OrientierungZumDach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ort bzw. Stadt in Adresse ähnelt.
        /// </summary>
        public static string RS_OrtBzwStadtInAdresse {
            get {
                return ResourceManager.GetString("RS_OrtBzwStadtInAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ost ähnelt.
        /// </summary>
        public static string RS_Ost {
            get {
                return ResourceManager.GetString("RS_Ost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Osten ähnelt.
        /// </summary>
        public static string RS_Osten {
            get {
                return ResourceManager.GetString("RS_Osten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die O ähnelt.
        /// </summary>
        public static string RS_OstenKurz {
            get {
                return ResourceManager.GetString("RS_OstenKurz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die P10/P90-Werte aus Klimadaten ähnelt.
        /// </summary>
        public static string RS_P10P90WerteAusKlimadaten {
            get {
                return ResourceManager.GetString("RS_P10P90WerteAusKlimadaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Angaben beziehen sich auf den P90-Ertrag ähnelt.
        /// </summary>
        public static string RS_P90_AlleAngabenBeziehenSichAufDenP90Ertrag {
            get {
                return ResourceManager.GetString("RS_P90_AlleAngabenBeziehenSichAufDenP90Ertrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die P90-Ertrag (kWh) ähnelt.
        /// </summary>
        public static string RS_P90_ErtragKWh {
            get {
                return ResourceManager.GetString("RS_P90_ErtragKWh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die P90-Ertrag (%) ähnelt.
        /// </summary>
        public static string RS_P90_ErtragProzent {
            get {
                return ResourceManager.GetString("RS_P90_ErtragProzent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ihr System liefert auch im schlechtesten Fall, an 90% der Tage im Jahr, in den letzten 30 Jahren mehr als den angegebenen Ertrag. ähnelt.
        /// </summary>
        public static string RS_P90_IhrSystemLiefert {
            get {
                return ResourceManager.GetString("RS_P90_IhrSystemLiefert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 90% Anteil an dem ohne Berücksichtigung der Unsicherheiten von PVsol simulierten Ertrag. ähnelt.
        /// </summary>
        public static string RS_P90_ProzentDesSimuliertenErtrags {
            get {
                return ResourceManager.GetString("RS_P90_ProzentDesSimuliertenErtrags", resourceCulture);
            }
        }
    }
}
