namespace QuareTix.GeoTSol.Deklarationen.Properties {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder-Klasse
    // über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class Resources {
        
                /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gesamt-Jahressumme Globalstrahlung [kWh/a] ähnelt.
        /// </summary>
        public static string RS_TrinkwarmwasserJahressummeGlobalstrahlung {
            get {
                return ResourceManager.GetString("RS_TrinkwarmwasserJahressummeGlobalstrahlung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kaltwassertemperatur ist in Augsburg größer oder gleich ähnelt.
        /// </summary>
        public static string RS_TrinkWarmwasserKaltwassertemperaturAugGroesserAls {
            get {
                return ResourceManager.GetString("RS_TrinkWarmwasserKaltwassertemperaturAugGroesserAls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kaltwassertemperatur ist in Augsburg kleiner als Solltemperatur Warmwasser ähnelt.
        /// </summary>
        public static string RS_TrinkWarmwasserKaltwassertemperaturAugKleinerAlsSolltemperatur {
            get {
                return ResourceManager.GetString("RS_TrinkWarmwasserKaltwassertemperaturAugKleinerAlsSolltemperatur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kaltwassertemperatur ist in Februar größer oder gleich ähnelt.
        /// </summary>
        public static string RS_TrinkWarmwasserKaltwassertemperaturFebGroesserAls {
            get {
                return ResourceManager.GetString("RS_TrinkWarmwasserKaltwassertemperaturFebGroesserAls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kaltwassertemperatur ist in Februar kleiner als Solltemperatur Warmwasser ähnelt.
        /// </summary>
        public static string RS_TrinkWarmwasserKaltwassertemperaturFebKleinerAlsSolltemperatur {
            get {
                return ResourceManager.GetString("RS_TrinkWarmwasserKaltwassertemperaturFebKleinerAlsSolltemperatur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimadatendatei (.WPL oder .WPO) ähnelt.
        /// </summary>
        public static string RS_TrinkwarmwasserKlimadatensatz {
            get {
                return ResourceManager.GetString("RS_TrinkwarmwasserKlimadatensatz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Längengrad ähnelt.
        /// </summary>
        public static string RS_TrinkwarmwasserLaengengrad {
            get {
                return ResourceManager.GetString("RS_TrinkwarmwasserLaengengrad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Solltemperatur Warmwasser ist größer oder gleich ähnelt.
        /// </summary>
        public static string RS_TrinkWarmwasserSolltemperaturWarmwasserGroesserGleich {
            get {
                return ResourceManager.GetString("RS_TrinkWarmwasserSolltemperaturWarmwasserGroesserGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Solltemperatur Warmwasser ist kleiner oder gleich ähnelt.
        /// </summary>
        public static string RS_TrinkWarmwasserSolltemperaturWarmwasserKleinerGleich {
            get {
                return ResourceManager.GetString("RS_TrinkWarmwasserSolltemperaturWarmwasserKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tagesverbrauch Warmwasser ist größer oder gleich ähnelt.
        /// </summary>
        public static string RS_TrinkWarmwasserTagesverbrauchWarmwasserGroesserGleich {
            get {
                return ResourceManager.GetString("RS_TrinkWarmwasserTagesverbrauchWarmwasserGroesserGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tagesverbrauch Warmwasser ist kleiner oder gleich ähnelt.
        /// </summary>
        public static string RS_TrinkWarmwasserTagesverbrauchWarmwasserKleinerGleich {
            get {
                return ResourceManager.GetString("RS_TrinkWarmwasserTagesverbrauchWarmwasserKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tagesverbrauch Warmwasser pro Person ist größer oder gleich ähnelt.
        /// </summary>
        public static string RS_TrinkWarmwasserTagesverbrauchWarmwasserProPersonGroesserGleich {
            get {
                return ResourceManager.GetString("RS_TrinkWarmwasserTagesverbrauchWarmwasserProPersonGroesserGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tagesverbrauch Warmwasser pro Person ist kleiner oder gleich ähnelt.
        /// </summary>
        public static string RS_TrinkWarmwasserTagesverbrauchWarmwasserProPersonKleinerGleich {
            get {
                return ResourceManager.GetString("RS_TrinkWarmwasserTagesverbrauchWarmwasserProPersonKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Solltemperatur Warmwasser ähnelt.
        /// </summary>
        public static string RS_TrinkwarmwasserTrinkwarmwasserSolltemperatur {
            get {
                return ResourceManager.GetString("RS_TrinkwarmwasserTrinkwarmwasserSolltemperatur", resourceCulture);
            }
        }
        
                /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zirkulation ähnelt.
        /// </summary>
        public static string RS_TrinkwarmwasserZirkulation {
            get {
                return ResourceManager.GetString("RS_TrinkwarmwasserZirkulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nicht vorhanden ähnelt.
        /// </summary>
        public static string RS_TrinkwarmwasserZirkulationNichrtVorhanden {
            get {
                return ResourceManager.GetString("RS_TrinkwarmwasserZirkulationNichrtVorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die vorhanden ähnelt.
        /// </summary>
        public static string RS_TrinkwarmwasserZirkulationVorhanden {
            get {
                return ResourceManager.GetString("RS_TrinkwarmwasserZirkulationVorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trinkwasserpufferspeicher ähnelt.
        /// </summary>
        public static string RS_Trinkwasserpufferspeicher {
            get {
                return ResourceManager.GetString("RS_Trinkwasserpufferspeicher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trinkwasserspeicher ähnelt.
        /// </summary>
        public static string RS_Trinkwasserspeicher {
            get {
                return ResourceManager.GetString("RS_Trinkwasserspeicher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}: Bereich für ganze Zahlen von {1} - {2} überschritten ähnelt.
        /// </summary>
        public static string RS_TSOL_ERROR_6001 {
            get {
                return ResourceManager.GetString("RS_TSOL_ERROR_6001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}: Bereich für Gleitkomma von {1} - {2} überschritten ähnelt.
        /// </summary>
        public static string RS_TSOL_ERROR_6002 {
            get {
                return ResourceManager.GetString("RS_TSOL_ERROR_6002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}: Bereich für ENUM von {1} - {2} überschritten ähnelt.
        /// </summary>
        public static string RS_TSOL_ERROR_6003 {
            get {
                return ResourceManager.GetString("RS_TSOL_ERROR_6003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}: {1} enthält mehr als {2} Zeichen. ähnelt.
        /// </summary>
        public static string RS_TSOL_ERROR_6010 {
            get {
                return ResourceManager.GetString("RS_TSOL_ERROR_6010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlendes TABLE Element in XML ähnelt.
        /// </summary>
        public static string RS_TSOL_ERROR_7001 {
            get {
                return ResourceManager.GetString("RS_TSOL_ERROR_7001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}: Element ist nicht im TABLE-Element enthalten ähnelt.
        /// </summary>
        public static string RS_TSOL_ERROR_7002 {
            get {
                return ResourceManager.GetString("RS_TSOL_ERROR_7002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TSolDatenLib.dll ist nicht im angegebnen Verzeichnis vorhanden ähnelt.
        /// </summary>
        public static string RS_TSOLDLLVerzeichnisNichtVorhanden {
            get {
                return ResourceManager.GetString("RS_TSOLDLLVerzeichnisNichtVorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speicherdämmung Warmwasser größer oder gleich ähnelt.
        /// </summary>
        public static string RS_TWWSpeicherDaemmungGroesserGleich {
            get {
                return ResourceManager.GetString("RS_TWWSpeicherDaemmungGroesserGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speicherdämmung Warmwasser kleiner oder gleich ähnelt.
        /// </summary>
        public static string RS_TWWSpeicherDaemmungKleinerGleich {
            get {
                return ResourceManager.GetString("RS_TWWSpeicherDaemmungKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichervolumen Warmwasser größer oder gleich ähnelt.
        /// </summary>
        public static string RS_TWWSpeicherVolumenGroesserGleich {
            get {
                return ResourceManager.GetString("RS_TWWSpeicherVolumenGroesserGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichervolumen Warmwasser kleiner oder gleich ähnelt.
        /// </summary>
        public static string RS_TWWSpeicherVolumenKleinerGleich {
            get {
                return ResourceManager.GetString("RS_TWWSpeicherVolumenKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überschuss d_p ähnelt.
        /// </summary>
        public static string RS_UeberschussDp {
            get {
                return ResourceManager.GetString("RS_UeberschussDp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbekannt ähnelt.
        /// </summary>
        public static string RS_Unbekannt {
            get {
                return ResourceManager.GetString("RS_Unbekannt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbekanntes Dateiformat: .PRJ ähnelt.
        /// </summary>
        public static string RS_UnbekanntesDateiformat {
            get {
                return ResourceManager.GetString("RS_UnbekanntesDateiformat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültige Datenreihe ähnelt.
        /// </summary>
        public static string RS_UngueltigeDatenreihe {
            get {
                return ResourceManager.GetString("RS_UngueltigeDatenreihe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unternehmen ähnelt.
        /// </summary>
        public static string RS_Unternehmen {
            get {
                return ResourceManager.GetString("RS_Unternehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unternehmen existiert bereits ähnelt.
        /// </summary>
        public static string RS_UnternehmenExistiertBereits {
            get {
                return ResourceManager.GetString("RS_UnternehmenExistiertBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unternehmen &quot;{0}&quot; kann nicht gelöscht werden, da noch Produkte vorhanden sind. ähnelt.
        /// </summary>
        public static string RS_UnternehmenKannNichtGeloeschtWerdenDaNochProdukteVorhanden {
            get {
                return ResourceManager.GetString("RS_UnternehmenKannNichtGeloeschtWerdenDaNochProdukteVorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unternehmen ähnelt.
        /// </summary>
        public static string RS_UnternehmenPlural {
            get {
                return ResourceManager.GetString("RS_UnternehmenPlural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update ähnelt.
        /// </summary>
        public static string RS_Update {
            get {
                return ResourceManager.GetString("RS_Update", resourceCulture);
            }
        }
        
        public static string RS_URLDatenschutz {
            get {
                return ResourceManager.GetString("RS_URLDatenschutz", resourceCulture);
            }
        }
        
        public static string RS_URLReleaseNotes {
            get {
                return ResourceManager.GetString("RS_URLReleaseNotes", resourceCulture);
            }
        }
        
        public static string RS_URLGardazo {
            get {
                return ResourceManager.GetString("RS_URLGardazo", resourceCulture);
            }
        }
        
        public static string RS_URLGardazo1 {
            get {
                return ResourceManager.GetString("RS_URLGardazo1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vakuumröhrenkollektoren ähnelt.
        /// </summary>
        public static string RS_Vakuumroehrenkollektoren {
            get {
                return ResourceManager.GetString("RS_Vakuumroehrenkollektoren", resourceCulture);
            }
        }
        
        public static string RS_GardazoEnergieSoftwarePfadname {
            get {
                return ResourceManager.GetString("RS_GardazoEnergieSoftwarePfadname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 95,12 kWh/(a*m²), V_spez = 0,92 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 1 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_1 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 95,12 kWh/(a*m²), V_spez = 0,92 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 10 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_10 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 95,12 kWh/(a*m²), V_spez = 0,92 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 11 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_11 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 95,12 kWh/(a*m²), V_spez = 0,92 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 12 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_12 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 95,12 kWh/(a*m²), V_spez = 0,92 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 13 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_13 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 95,12 kWh/(a*m²), V_spez = 0,92 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 14 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_14 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 95,12 kWh/(a*m²), V_spez = 0,92 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 15 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_15 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 95,12 kWh/(a*m²), V_spez = 0,92 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 2 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_2 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 95,12 kWh/(a*m²), V_spez = 0,92 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 3 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_3 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 95,12 kWh/(a*m²), V_spez = 0,92 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 4 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_4 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 95,12 kWh/(a*m²), V_spez = 0,92 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 5 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_5 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 95,12 kWh/(a*m²), V_spez = 0,92 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 6 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_6 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 95,12 kWh/(a*m²), V_spez = 0,92 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 7 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_7 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 95,12 kWh/(a*m²), V_spez = 0,92 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 8 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_8 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 95,12 kWh/(a*m²), V_spez = 0,92 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 9 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_9 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_9", resourceCulture);
            }
        }
        
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_1 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mehrfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 67,79 kWh/(a*m²), V_spez = 0,78 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 10 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_10 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mehrfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 67,79 kWh/(a*m²), V_spez = 0,78 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 11 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_11 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mehrfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 67,79 kWh/(a*m²), V_spez = 0,78 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 12 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_12 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mehrfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 67,79 kWh/(a*m²), V_spez = 0,78 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 13 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_13 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mehrfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 67,79 kWh/(a*m²), V_spez = 0,78 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 14 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_14 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mehrfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 67,79 kWh/(a*m²), V_spez = 0,78 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 15 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_15 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mehrfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 67,79 kWh/(a*m²), V_spez = 0,78 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 2 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_2 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mehrfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 67,79 kWh/(a*m²), V_spez = 0,78 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 3 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_3 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mehrfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 67,79 kWh/(a*m²), V_spez = 0,78 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 4 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_4 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mehrfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 67,79 kWh/(a*m²), V_spez = 0,78 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 5 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_5 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mehrfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 67,79 kWh/(a*m²), V_spez = 0,78 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 6 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_6 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mehrfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 67,79 kWh/(a*m²), V_spez = 0,78 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 7 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_7 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mehrfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 67,79 kWh/(a*m²), V_spez = 0,78 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 8 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_8 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mehrfamilienhaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 67,79 kWh/(a*m²), V_spez = 0,78 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 9 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_9 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_9", resourceCulture);
            }
        }
        
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_1 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedrigenergiehaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 39,87 kWh/(a*m²), V_spez = 0,58 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 10 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_10 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedrigenergiehaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 39,87 kWh/(a*m²), V_spez = 0,58 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 11 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_11 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedrigenergiehaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 39,87 kWh/(a*m²), V_spez = 0,58 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 12 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_12 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedrigenergiehaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 39,87 kWh/(a*m²), V_spez = 0,58 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 13 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_13 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedrigenergiehaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 39,87 kWh/(a*m²), V_spez = 0,58 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 14 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_14 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedrigenergiehaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 39,87 kWh/(a*m²), V_spez = 0,58 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 15 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_15 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedrigenergiehaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 39,87 kWh/(a*m²), V_spez = 0,58 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 2 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_2 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedrigenergiehaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 39,87 kWh/(a*m²), V_spez = 0,58 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 3 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_3 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedrigenergiehaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 39,87 kWh/(a*m²), V_spez = 0,58 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 4 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_4 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedrigenergiehaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 39,87 kWh/(a*m²), V_spez = 0,58 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 5 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_5 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedrigenergiehaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 39,87 kWh/(a*m²), V_spez = 0,58 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 6 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_6 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedrigenergiehaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 39,87 kWh/(a*m²), V_spez = 0,58 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 7 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_7 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedrigenergiehaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 39,87 kWh/(a*m²), V_spez = 0,58 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 8 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_8 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedrigenergiehaus (Gesamtwärmebedarf Heizung &amp; Warmwasser = 39,87 kWh/(a*m²), V_spez = 0,58 m³/(h m²)) * Nachweis gem. VDI 4640-2: 2019 für Klimazone 9 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_9 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vdi4650_A_7_W35 ähnelt.
        /// </summary>
        public static string RS_Vdi4650_A_7_W35 {
            get {
                return ResourceManager.GetString("RS_Vdi4650_A_7_W35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vdi4650_A10_W35 ähnelt.
        /// </summary>
        public static string RS_Vdi4650_A10_W35 {
            get {
                return ResourceManager.GetString("RS_Vdi4650_A10_W35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vdi4650_A2_W35 ähnelt.
        /// </summary>
        public static string RS_Vdi4650_A2_W35 {
            get {
                return ResourceManager.GetString("RS_Vdi4650_A2_W35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vdi4650_A7_W35 ähnelt.
        /// </summary>
        public static string RS_Vdi4650_A7_W35 {
            get {
                return ResourceManager.GetString("RS_Vdi4650_A7_W35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vdi4650_W10_W35 ähnelt.
        /// </summary>
        public static string RS_Vdi4650_W10_W35 {
            get {
                return ResourceManager.GetString("RS_Vdi4650_W10_W35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nennleitung Elektrischer Antrieb Solepumpe ähnelt.
        /// </summary>
        public static string RS_Vdi4650Antriebsleistung_Solepumpe {
            get {
                return ResourceManager.GetString("RS_Vdi4650Antriebsleistung_Solepumpe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bivalenztemperatur ähnelt.
        /// </summary>
        public static string RS_Vdi4650Bivalenztemperatur {
            get {
                return ResourceManager.GetString("RS_Vdi4650Bivalenztemperatur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die JAZ nach VDI 4650 ähnelt.
        /// </summary>
        public static string RS_Vdi4650JAZNachVDI {
            get {
                return ResourceManager.GetString("RS_Vdi4650JAZNachVDI", resourceCulture);
            }
        }
        
        public static string RS_Vdi4650Leistungszahl_A_7_W35 {
            get {
                return ResourceManager.GetString("RS_Vdi4650Leistungszahl_A_7_W35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leistungszahl bei B10/W35 ähnelt.
        /// </summary>
        public static string RS_Vdi4650Leistungszahl_A10_W35 {
            get {
                return ResourceManager.GetString("RS_Vdi4650Leistungszahl_A10_W35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leistungszahl bei B2/W35 ähnelt.
        /// </summary>
        public static string RS_Vdi4650Leistungszahl_A2_W35 {
            get {
                return ResourceManager.GetString("RS_Vdi4650Leistungszahl_A2_W35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leistungszahl bei B7/W35 ähnelt.
        /// </summary>
        public static string RS_Vdi4650Leistungszahl_A7_W35 {
            get {
                return ResourceManager.GetString("RS_Vdi4650Leistungszahl_A7_W35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die minimale Quellentemperatur ähnelt.
        /// </summary>
        public static string RS_Vdi4650MinQuellentemperatur {
            get {
                return ResourceManager.GetString("RS_Vdi4650MinQuellentemperatur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temperaturdifferenz am Verflüssiger - Betrieb ähnelt.
        /// </summary>
        public static string RS_Vdi4650TemperaturdifferenzAmVerfluessigerBetrieb {
            get {
                return ResourceManager.GetString("RS_Vdi4650TemperaturdifferenzAmVerfluessigerBetrieb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temperaturdifferenz am Verflüssiger - Prüfung ähnelt.
        /// </summary>
        public static string RS_Vdi4650TemperaturdifferenzAmVerfluessigerPruefung {
            get {
                return ResourceManager.GetString("RS_Vdi4650TemperaturdifferenzAmVerfluessigerPruefung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leistungszahl B0/W35 ähnelt.
        /// </summary>
        public static string RS_Vdi4650WPLeistungszahl_B0_W35 {
            get {
                return ResourceManager.GetString("RS_Vdi4650WPLeistungszahl_B0_W35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüfpunkt B0/W35 ähnelt.
        /// </summary>
        public static string RS_Vdi4650WPPruefpunkt_B0_W35 {
            get {
                return ResourceManager.GetString("RS_Vdi4650WPPruefpunkt_B0_W35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die verbleibende Tage ähnelt.
        /// </summary>
        public static string RS_VerbleibendeTage {
            get {
                return ResourceManager.GetString("RS_VerbleibendeTage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die verbrauchte el. Energie ähnelt.
        /// </summary>
        public static string RS_VerbrauchteElEnergie {
            get {
                return ResourceManager.GetString("RS_VerbrauchteElEnergie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vergleichssystem ähnelt.
        /// </summary>
        public static string RS_Vergleichssystem {
            get {
                return ResourceManager.GetString("RS_Vergleichssystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vergütungen ähnelt.
        /// </summary>
        public static string RS_Verguetungen {
            get {
                return ResourceManager.GetString("RS_Verguetungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verlegetiefe ähnelt.
        /// </summary>
        public static string RS_Verlegetiefe {
            get {
                return ResourceManager.GetString("RS_Verlegetiefe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verlegetiefe größer oder gleich ähnelt.
        /// </summary>
        public static string RS_VerlegetiefeGroesserGleich {
            get {
                return ResourceManager.GetString("RS_VerlegetiefeGroesserGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verlegetiefe kleiner oder gleich ähnelt.
        /// </summary>
        public static string RS_VerlegetiefeKleinerGleich {
            get {
                return ResourceManager.GetString("RS_VerlegetiefeKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verluste/Zusätze [%] ähnelt.
        /// </summary>
        public static string RS_VerlusteProJahr {
            get {
                return ResourceManager.GetString("RS_VerlusteProJahr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version ähnelt.
        /// </summary>
        public static string RS_Version {
            get {
                return ResourceManager.GetString("RS_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwaltungseinrichtungen ähnelt.
        /// </summary>
        public static string RS_Verwaltungseinrichtungen {
            get {
                return ResourceManager.GetString("RS_Verwaltungseinrichtungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es fehlt das Verzeichnis &quot;{0}&quot; unterhalb &quot;{1}&quot;. Bitte beheben Sie den Fehler, indem Sie GeoT*SOL neu installieren. ähnelt.
        /// </summary>
        public static string RS_VerzeichnisFehltNeuInstallieren {
            get {
                return ResourceManager.GetString("RS_VerzeichnisFehltNeuInstallieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vollversion ähnelt.
        /// </summary>
        public static string RS_Vollversion {
            get {
                return ResourceManager.GetString("RS_Vollversion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Volumenströme und sonstige Daten ähnelt.
        /// </summary>
        public static string RS_VolumenstroemeUndSonstigeDaten {
            get {
                return ResourceManager.GetString("RS_VolumenstroemeUndSonstigeDaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nennvolumenstrom Grundwasserpumpe ähnelt.
        /// </summary>
        public static string RS_VolumenstromGrundwasserpumpe {
            get {
                return ResourceManager.GetString("RS_VolumenstromGrundwasserpumpe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Volumenstrom Solepumpe ähnelt.
        /// </summary>
        public static string RS_VolumenstromSolepumpe {
            get {
                return ResourceManager.GetString("RS_VolumenstromSolepumpe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Volumenstrom Solepumpe größer oder gleich ähnelt.
        /// </summary>
        public static string RS_VolumenstromSolepumpeGroesserGleich {
            get {
                return ResourceManager.GetString("RS_VolumenstromSolepumpeGroesserGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Volumenstrom Solepumpe kleiner oder gleich ähnelt.
        /// </summary>
        public static string RS_VolumenstromSolepumpeKleinerGleich {
            get {
                return ResourceManager.GetString("RS_VolumenstromSolepumpeKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die von ähnelt.
        /// </summary>
        public static string RS_Von {
            get {
                return ResourceManager.GetString("RS_Von", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vordefinierte Profile ähnelt.
        /// </summary>
        public static string RS_VordefinierteProfile {
            get {
                return ResourceManager.GetString("RS_VordefinierteProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Vordefinierten Profile können nicht editiert werden ähnelt.
        /// </summary>
        public static string RS_VordefinierteProfileNichtEditierbar {
            get {
                return ResourceManager.GetString("RS_VordefinierteProfileNichtEditierbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorgaben (B, A) [K] ähnelt.
        /// </summary>
        public static string RS_Vorgaben {
            get {
                return ResourceManager.GetString("RS_Vorgaben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlauftemperatur ähnelt.
        /// </summary>
        public static string RS_Vorlauftemperatur {
            get {
                return ResourceManager.GetString("RS_Vorlauftemperatur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorschau ähnelt.
        /// </summary>
        public static string RS_Vorschau {
            get {
                return ResourceManager.GetString("RS_Vorschau", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Vorschau ist nicht mehr aktuell. Klicken Sie bitte auf &apos;Simulationsergebnisse berechnen&apos;. ähnelt.
        /// </summary>
        public static string RS_VorschauNichtAktuell {
            get {
                return ResourceManager.GetString("RS_VorschauNichtAktuell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorschlag d_bivalenz ähnelt.
        /// </summary>
        public static string RS_VorschlagBivalenzpunkt {
            get {
                return ResourceManager.GetString("RS_VorschlagBivalenzpunkt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gesamtwärmebedarf Heizung &amp; Warmwasser [kWh/(a*m²)] ähnelt.
        /// </summary>
        public static string RS_WaermebedarfHeizungWarmwasser {
            get {
                return ResourceManager.GetString("RS_WaermebedarfHeizungWarmwasser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmeerzeuger ähnelt.
        /// </summary>
        public static string RS_Waermeerzeuger {
            get {
                return ResourceManager.GetString("RS_Waermeerzeuger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmeerzeugung ähnelt.
        /// </summary>
        public static string RS_Waermeerzeugung {
            get {
                return ResourceManager.GetString("RS_Waermeerzeugung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmelieferung Wärmepumpe ähnelt.
        /// </summary>
        public static string RS_WaermelieferungWaermepumpe {
            get {
                return ResourceManager.GetString("RS_WaermelieferungWaermepumpe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmepumpe ähnelt.
        /// </summary>
        public static string RS_Waermepumpe {
            get {
                return ResourceManager.GetString("RS_Waermepumpe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmepumpe außer Betrieb unter ähnelt.
        /// </summary>
        public static string RS_WaermepumpeAusserBetriebUnter {
            get {
                return ResourceManager.GetString("RS_WaermepumpeAusserBetriebUnter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmepumpenfunktion ähnelt.
        /// </summary>
        public static string RS_WaermepumpeBetriebsweise {
            get {
                return ResourceManager.GetString("RS_WaermepumpeBetriebsweise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einsatzbereich ähnelt.
        /// </summary>
        public static string RS_WaermepumpeEinsatzbereich {
            get {
                return ResourceManager.GetString("RS_WaermepumpeEinsatzbereich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einsatzgrenzen für maximalen Volumenstrom ist größer oder gleich ähnelt.
        /// </summary>
        public static string RS_WaermepumpeEinsatzgrenzenMaxVolumenstromGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WaermepumpeEinsatzgrenzenMaxVolumenstromGroesserGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einsatzgrenzen für maximalen Volumenstrom ist kleiner oder gleich ähnelt.
        /// </summary>
        public static string RS_WaermepumpeEinsatzgrenzenMaxVolumenstromKleinerGleich {
            get {
                return ResourceManager.GetString("RS_WaermepumpeEinsatzgrenzenMaxVolumenstromKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einsatzgrenzen für minimalen Volumenstrom ist kleiner als maximaler Volumenstrom ähnelt.
        /// </summary>
        public static string RS_WaermepumpeEinsatzgrenzenMinVolumestromKleinerAlsMaxVolumenstrom {
            get {
                return ResourceManager.GetString("RS_WaermepumpeEinsatzgrenzenMinVolumestromKleinerAlsMaxVolumenstrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einsatzgrenzen für Nennvolumenstrom Senkenseite ist größer oder gleich ähnelt.
        /// </summary>
        public static string RS_WaermepumpeEinsatzgrenzenNennvolumenstromSenkenseiteGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WaermepumpeEinsatzgrenzenNennvolumenstromSenkenseiteGroesserGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einsatzgrenzen für Nennvolumenstrom Senkenseite ist kleiner oder gleich ähnelt.
        /// </summary>
        public static string RS_WaermepumpeEinsatzgrenzenNennvolumenstromSenkenseiteKleinerGleich {
            get {
                return ResourceManager.GetString("RS_WaermepumpeEinsatzgrenzenNennvolumenstromSenkenseiteKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einsatzgrenzen für Nennvolumenstrom Senkenseite ist kleiner als maximaler Volumenstrom ähnelt.
        /// </summary>
        public static string RS_WaermepumpeEinsatzgrenzenNennvolumestromSenkenseiteKleinerAlsMaxVolumenstrom {
            get {
                return ResourceManager.GetString("RS_WaermepumpeEinsatzgrenzenNennvolumestromSenkenseiteKleinerAlsMaxVolumenstrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einsatzgrenzen für Volumenstrom Senkenseite ist größer oder gleich ähnelt.
        /// </summary>
        public static string RS_WaermepumpeEinsatzgrenzenVolumenstromSenkenseiteGroesserGleich {
            get {
                return ResourceManager.GetString("RS_WaermepumpeEinsatzgrenzenVolumenstromSenkenseiteGroesserGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einsatzgrenzen für Volumenstrom Senkenseite ist kleiner als Nennvolumenstrom ähnelt.
        /// </summary>
        public static string RS_WaermepumpeEinsatzgrenzenVolumenstromSenkenseiteKleinerAlsNennvolumenstrom {
            get {
                return ResourceManager.GetString("RS_WaermepumpeEinsatzgrenzenVolumenstromSenkenseiteKleinerAlsNennvolumenstrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einsatzgrenzen für Volumenstrom Senkenseite ist kleiner oder gleich ähnelt.
        /// </summary>
        public static string RS_WaermepumpeEinsatzgrenzenVolumenstromSenkenseiteKleinerGleich {
            get {
                return ResourceManager.GetString("RS_WaermepumpeEinsatzgrenzenVolumenstromSenkenseiteKleinerGleich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Elektrische Nennleistung ähnelt.
        /// </summary>
        public static string RS_WaermepumpeElektrischeNennleistung {
            get {
                return ResourceManager.GetString("RS_WaermepumpeElektrischeNennleistung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die elektrischer Antrieb Wärmepumpe ähnelt.
        /// </summary>
        public static string RS_WaermepumpeElektrischerAntrieb {
            get {
                return ResourceManager.GetString("RS_WaermepumpeElektrischerAntrieb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leistung Heizstab ähnelt.
        /// </summary>
        public static string RS_WaermepumpeLeistungHeizstab {
            get {
                return ResourceManager.GetString("RS_WaermepumpeLeistungHeizstab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nennheizleistung ähnelt.
        /// </summary>
        public static string RS_WaermepumpeNennheizleistung {
            get {
                return ResourceManager.GetString("RS_WaermepumpeNennheizleistung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nennleistungspunkt ähnelt.
        /// </summary>
        public static string RS_WaermepumpeNennleistungspunkt {
            get {
                return ResourceManager.GetString("RS_WaermepumpeNennleistungspunkt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmepumpensystem ähnelt.
        /// </summary>
        public static string RS_Waermepumpensystem {
            get {
                return ResourceManager.GetString("RS_Waermepumpensystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umweltwärme aus der Sondenanlage ähnelt.
        /// </summary>
        public static string RS_WaermepumpeUmweltwaerme {
            get {
                return ResourceManager.GetString("RS_WaermepumpeUmweltwaerme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmequelle [°C] ähnelt.
        /// </summary>
        public static string RS_Waermequelle {
            get {
                return ResourceManager.GetString("RS_Waermequelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmequelle ähnelt.
        /// </summary>
        public static string RS_WaermequelleInGradCelsius {
            get {
                return ResourceManager.GetString("RS_WaermequelleInGradCelsius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmequellenanlage ähnelt.
        /// </summary>
        public static string RS_Waermequellenanlage {
            get {
                return ResourceManager.GetString("RS_Waermequellenanlage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wärmesenke ähnelt.
        /// </summary>
        public static string RS_WaermesenkeInGradCelsius {
            get {
                return ResourceManager.GetString("RS_WaermesenkeInGradCelsius", resourceCulture);
            }
        }
    }
}
