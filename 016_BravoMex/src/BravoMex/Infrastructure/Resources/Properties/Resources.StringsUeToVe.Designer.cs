namespace BravoMex.Infrastructure.Resources.Properties {
    
    
    public partial class Resources {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überspannungsschutz mit Erdung ähnelt.
        /// </summary>
        public static string RS_UeberspannungsschutMitErdung {
            get {
                return ResourceManager.GetString("RS_UeberspannungsschutMitErdung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überspannungsschutz ähnelt.
        /// </summary>
        public static string RS_Ueberspannungsschutz {
            get {
                return ResourceManager.GetString("RS_Ueberspannungsschutz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Uhr ähnelt.
        /// </summary>
        public static string RS_Uhr {
            get {
                return ResourceManager.GetString("RS_Uhr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UI-Kennlinien ähnelt.
        /// </summary>
        public static string RS_UI_Kennlinien {
            get {
                return ResourceManager.GetString("RS_UI_Kennlinien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UK geteilt durch den Einraumkoeffizienten ähnelt.
        /// </summary>
        public static string RS_UKHaushalt {
            get {
                return ResourceManager.GetString("RS_UKHaushalt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umax ähnelt.
        /// </summary>
        public static string RS_Umax {
            get {
                return ResourceManager.GetString("RS_Umax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UMax pro Strang ähnelt.
        /// </summary>
        public static string RS_Umax_pro_Strang {
            get {
                return ResourceManager.GetString("RS_Umax_pro_Strang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umbenennen ähnelt.
        /// </summary>
        public static string RS_Umbenennen {
            get {
                return ResourceManager.GetString("RS_Umbenennen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um einen guten Überblick über Ihre Benutzer-IDs und die damit erstellten Datensätze zu behalten, ist es ratsam, die Anzahl der Benutzer-IDs auf... ähnelt.
        /// </summary>
        public static string RS_UmEinenGutenUeberblickUeberIhreBenutzerIDsUndDieDamitErstelltenDatensaetzeZuBehalten_IstEsRatsam_DieAnzahlDerBenutzerIDsAufEinMinimumZuBeschraenken {
            get {
                return ResourceManager.GetString("RS_UmEinenGutenUeberblickUeberIhreBenutzerIDsUndDieDamitErstelltenDatensaetzeZuBehalten" +
                        "_IstEsRatsam_DieAnzahlDerBenutzerIDsAufEinMinimumZuBeschraenken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umgebung ähnelt.
        /// </summary>
        public static string RS_Umgebung {
            get {
                return ResourceManager.GetString("RS_Umgebung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umgebung anzeigen ähnelt.
        /// </summary>
        public static string RS_UmgebungAnzeigen {
            get {
                return ResourceManager.GetString("RS_UmgebungAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umin ähnelt.
        /// </summary>
        public static string RS_Umin {
            get {
                return ResourceManager.GetString("RS_Umin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umsatzsteuer ähnelt.
        /// </summary>
        public static string RS_Umsatzsteuer {
            get {
                return ResourceManager.GetString("RS_Umsatzsteuer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um Werte aus der Datenbank zu verwenden ähnelt.
        /// </summary>
        public static string RS_UmWerteAusDBZuVerwenden {
            get {
                return ResourceManager.GetString("RS_UmWerteAusDBZuVerwenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um Werte aus Datenbanken zu verwenden ähnelt.
        /// </summary>
        public static string RS_UmWerteAusDBZuVerwendenPlural {
            get {
                return ResourceManager.GetString("RS_UmWerteAusDBZuVerwendenPlural", resourceCulture);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die und ähnelt.
        /// </summary>
        public static string RS_und {
            get {
                return ResourceManager.GetString("RS_und", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die und viele weitere Neuerungen mehr ähnelt.
        /// </summary>
        public static string RS_UndVieleWeitereNeuerungenMehr {
            get {
                return ResourceManager.GetString("RS_UndVieleWeitereNeuerungenMehr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültige Tarifeingabe ähnelt.
        /// </summary>
        public static string RS_Ungueltige_Tarifeingabe {
            get {
                return ResourceManager.GetString("RS_Ungueltige_Tarifeingabe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültige Datenbank ähnelt.
        /// </summary>
        public static string RS_UngueltigeDatenbank {
            get {
                return ResourceManager.GetString("RS_UngueltigeDatenbank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Metrisches System ähnelt.
        /// </summary>
        public static string RS_UnitSystem_Metric {
            get {
                return ResourceManager.GetString("RS_UnitSystem_Metric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ancient .. US System like RANL, RANSL, ANSL ähnelt.
        /// </summary>
        public static string RS_UnitSystem_US {
            get {
                return ResourceManager.GetString("RS_UnitSystem_US", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die US-Maßsystem ähnelt.
        /// </summary>
        public static string RS_UnitSystem_USmetric {
            get {
                return ResourceManager.GetString("RS_UnitSystem_USmetric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unsicherheit der Simulation ähnelt.
        /// </summary>
        public static string RS_UnsicherheitDerSimulation {
            get {
                return ResourceManager.GetString("RS_UnsicherheitDerSimulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unten ähnelt.
        /// </summary>
        public static string RS_Unten {
            get {
                return ResourceManager.GetString("RS_Unten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Untere Grenze ähnelt.
        /// </summary>
        public static string RS_UntereGrenze {
            get {
                return ResourceManager.GetString("RS_UntereGrenze", resourceCulture);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Unternehmen aus Favoritenliste entfernen ähnelt.
        /// </summary>
        public static string RS_UnternehmenAusFavoritenlisteEntfernen {
            get {
                return ResourceManager.GetString("RS_UnternehmenAusFavoritenlisteEntfernen", resourceCulture);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Unternehmen zu Favoritenliste hinzufügen ähnelt.
        /// </summary>
        public static string RS_UnternehmenZuFavoritenlisteHinzufuegen {
            get {
                return ResourceManager.GetString("RS_UnternehmenZuFavoritenlisteHinzufuegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unterschreiten der minimalen MPP-Spannung in Prozent ähnelt.
        /// </summary>
        public static string RS_UnterschreitenDerMinimalenMPPSpannungInProzent {
            get {
                return ResourceManager.GetString("RS_UnterschreitenDerMinimalenMPPSpannungInProzent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unterschreiten der MPP-Spannung ähnelt.
        /// </summary>
        public static string RS_UnterschreitenDerMPPSpannung {
            get {
                return ResourceManager.GetString("RS_UnterschreitenDerMPPSpannung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unterschreiten der MPP-Spannung - absolutes Minimum ähnelt.
        /// </summary>
        public static string RS_UnterschreitenDerMPPSpannungAbsolutesMinimum {
            get {
                return ResourceManager.GetString("RS_UnterschreitenDerMPPSpannungAbsolutesMinimum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unterschreiten der MPP-Spannung - relatives Minimum ähnelt.
        /// </summary>
        public static string RS_UnterschreitenDerMPPSpannungRelativesMinimum {
            get {
                return ResourceManager.GetString("RS_UnterschreitenDerMPPSpannungRelativesMinimum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unverschaltet Module ähnelt.
        /// </summary>
        public static string RS_UnverschaltModule {
            get {
                return ResourceManager.GetString("RS_UnverschaltModule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unverschattet ähnelt.
        /// </summary>
        public static string RS_Unverschattet {
            get {
                return ResourceManager.GetString("RS_Unverschattet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UP-Kennlinien ähnelt.
        /// </summary>
        public static string RS_UP_Kennlinien {
            get {
                return ResourceManager.GetString("RS_UP_Kennlinien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update-Info ähnelt.
        /// </summary>
        public static string RS_UpdateInfo {
            get {
                return ResourceManager.GetString("RS_UpdateInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Updates ähnelt.
        /// </summary>
        public static string RS_Updates {
            get {
                return ResourceManager.GetString("RS_Updates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update der Verbrauchsdatenbank geht wegen vollem Temp-Ordner nicht ähnelt.
        /// </summary>
        public static string RS_UpdateVerbrauchsdatenbankGehtWegenVollemTempDirNicht {
            get {
                return ResourceManager.GetString("RS_UpdateVerbrauchsdatenbankGehtWegenVollemTempDirNicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Da ist etwas schief gelaufen: Die Verbindung zu den Onlinedatenbanken ist instabil. ähnelt.
        /// </summary>
        public static string RS_UpsDaIstEtwasSchiefGelaufenDieVerbindungZuDenOnlinedatenbankenIstInstabil {
            get {
                return ResourceManager.GetString("RS_UpsDaIstEtwasSchiefGelaufenDieVerbindungZuDenOnlinedatenbankenIstInstabil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Urlaubstag ähnelt.
        /// </summary>
        public static string RS_Urlaubstag {
            get {
                return ResourceManager.GetString("RS_Urlaubstag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Urlaubszeiten ähnelt.
        /// </summary>
        public static string RS_Urlaubszeiten {
            get {
                return ResourceManager.GetString("RS_Urlaubszeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Urlaubszeiten für die Simulation definieren ähnelt.
        /// </summary>
        public static string RS_UrlaubszeitenDefinieren {
            get {
                return ResourceManager.GetString("RS_UrlaubszeitenDefinieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die USLedger ähnelt.
        /// </summary>
        public static string RS_USLedger {
            get {
                return ResourceManager.GetString("RS_USLedger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die USLegal ähnelt.
        /// </summary>
        public static string RS_USLegal {
            get {
                return ResourceManager.GetString("RS_USLegal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die USLetter ähnelt.
        /// </summary>
        public static string RS_USLetter {
            get {
                return ResourceManager.GetString("RS_USLetter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gardazo ähnelt.
        /// </summary>
        public static string RS_Gardazo {
            get {
                return ResourceManager.GetString("RS_Gardazo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Im Modul ist schon ein Leistungsoptimierer vorhanden. Es wird kein zusätzlicher Leistungsoptimierer benötigt. ähnelt.
        /// </summary>
        public static string RS_ValidationMPPList_MeldungenOptimizer_Im_Modul_ist_schon_ein_Leistungsoptimierer_vorhanden__Es_wird_kein_zusätzlicher_Leistungsoptimierer_benötigt_ {
            get {
                return ResourceManager.GetString("RS_ValidationMPPList_MeldungenOptimizer_Im_Modul_ist_schon_ein_Leistungsoptimierer_vorhanden" +
                        "__Es_wird_kein_zusätzlicher_Leistungsoptimierer_benötigt_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Variabilität der Globalstrahlung ähnelt.
        /// </summary>
        public static string RS_VariabilitätDerGlobalstrahlung {
            get {
                return ResourceManager.GetString("RS_VariabilitätDerGlobalstrahlung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Variation der Stringlänge ähnelt.
        /// </summary>
        public static string RS_VariationDerStringLaenge {
            get {
                return ResourceManager.GetString("RS_VariationDerStringLaenge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 1 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_1 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 10 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_10 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 11 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_11 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 12 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_12 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 13 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_13 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 14 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_14 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 15 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_15 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 2 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_2 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 3 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_3 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 4 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_4 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 5 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_5 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 6 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_6 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 7 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_7 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 8 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_8 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 9 ähnelt.
        /// </summary>
        public static string RS_VDI_Einfamilienhaus_Klimazone_9 {
            get {
                return ResourceManager.GetString("RS_VDI_Einfamilienhaus_Klimazone_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 1 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_1 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 10 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_10 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 11 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_11 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 12 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_12 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 13 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_13 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 14 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_14 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 15 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_15 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 2 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_2 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 3 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_3 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 4 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_4 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 5 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_5 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 6 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_6 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 7 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_7 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 8 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_8 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 9 ähnelt.
        /// </summary>
        public static string RS_VDI_Mehrfamilienhaus_Klimazone_9 {
            get {
                return ResourceManager.GetString("RS_VDI_Mehrfamilienhaus_Klimazone_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 1 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_1 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 10 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_10 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 11 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_11 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 12 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_12 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 13 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_13 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 14 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_14 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 15 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_15 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 2 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_2 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 3 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_3 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 4 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_4 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 5 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_5 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 6 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_6 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 7 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_7 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 8 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_8 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klimazone 9 ähnelt.
        /// </summary>
        public static string RS_VDI_Niedrigenergiehaus_Klimazone_9 {
            get {
                return ResourceManager.GetString("RS_VDI_Niedrigenergiehaus_Klimazone_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbleibend ähnelt.
        /// </summary>
        public static string RS_Verbleibend {
            get {
                return ResourceManager.GetString("RS_Verbleibend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbleibende Leistung ähnelt.
        /// </summary>
        public static string RS_VerbleibendeLeistung {
            get {
                return ResourceManager.GetString("RS_VerbleibendeLeistung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbleibende Leistung nach ähnelt.
        /// </summary>
        public static string RS_VerbleibendeLeistungNach {
            get {
                return ResourceManager.GetString("RS_VerbleibendeLeistungNach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbleibende Leistung nach: ähnelt.
        /// </summary>
        public static string RS_VerbleibendeLeistungNach1 {
            get {
                return ResourceManager.GetString("RS_VerbleibendeLeistungNach1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbleibende Zeit ähnelt.
        /// </summary>
        public static string RS_VerbleibendeZeit {
            get {
                return ResourceManager.GetString("RS_VerbleibendeZeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verborgen ähnelt.
        /// </summary>
        public static string RS_Verborgen {
            get {
                return ResourceManager.GetString("RS_Verborgen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbotsbereich ähnelt.
        /// </summary>
        public static string RS_Verbotsbereich {
            get {
                return ResourceManager.GetString("RS_Verbotsbereich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauch ähnelt.
        /// </summary>
        public static string RS_Verbrauch {
            get {
                return ResourceManager.GetString("RS_Verbrauch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauch Angabe berechnet ähnelt.
        /// </summary>
        public static string RS_VerbrauchAngabeBerechnet {
            get {
                return ResourceManager.GetString("RS_VerbrauchAngabeBerechnet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauch bei ähnelt.
        /// </summary>
        public static string RS_VerbrauchBei {
            get {
                return ResourceManager.GetString("RS_VerbrauchBei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauch berechnet ähnelt.
        /// </summary>
        public static string RS_VerbrauchBerechnet {
            get {
                return ResourceManager.GetString("RS_VerbrauchBerechnet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauch E-Fahrzeug ähnelt.
        /// </summary>
        public static string RS_VerbrauchEFahrzeug {
            get {
                return ResourceManager.GetString("RS_VerbrauchEFahrzeug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbraucher ähnelt.
        /// </summary>
        public static string RS_Verbraucher {
            get {
                return ResourceManager.GetString("RS_Verbraucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die einzelne Verbraucher ähnelt.
        /// </summary>
        public static string RS_VerbraucherEinzeln {
            get {
                return ResourceManager.GetString("RS_VerbraucherEinzeln", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbraucher schaltet ehher, wenn ähnelt.
        /// </summary>
        public static string RS_VerbraucherSchaltetBedingungen {
            get {
                return ResourceManager.GetString("RS_VerbraucherSchaltetBedingungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauch hinzufügen ähnelt.
        /// </summary>
        public static string RS_VerbrauchHinzufuegen {
            get {
                return ResourceManager.GetString("RS_VerbrauchHinzufuegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauch [kWh/100km] ähnelt.
        /// </summary>
        public static string RS_VerbrauchInKwhPro100km {
            get {
                return ResourceManager.GetString("RS_VerbrauchInKwhPro100km", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauch - Lastabwurf ähnelt.
        /// </summary>
        public static string RS_VerbrauchLastabwurf {
            get {
                return ResourceManager.GetString("RS_VerbrauchLastabwurf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauch nicht Null ähnelt.
        /// </summary>
        public static string RS_VerbrauchNicht0 {
            get {
                return ResourceManager.GetString("RS_VerbrauchNicht0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauch - ohne Lastabwurf ähnelt.
        /// </summary>
        public static string RS_VerbrauchOhneLastabwurf {
            get {
                return ResourceManager.GetString("RS_VerbrauchOhneLastabwurf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauchsart ähnelt.
        /// </summary>
        public static string RS_Verbrauchsart {
            get {
                return ResourceManager.GetString("RS_Verbrauchsart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauchsdeckung_Batteriesystem ähnelt.
        /// </summary>
        public static string RS_Verbrauchsdeckung_Batteriesystem {
            get {
                return ResourceManager.GetString("RS_Verbrauchsdeckung_Batteriesystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauchsgebundene Kosten ähnelt.
        /// </summary>
        public static string rs_verbrauchsgebundene_Kosten {
            get {
                return ResourceManager.GetString("rs_verbrauchsgebundene_Kosten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauchssimulation ähnelt.
        /// </summary>
        public static string RS_VerbrauchSimulation {
            get {
                return ResourceManager.GetString("RS_VerbrauchSimulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauchskosten ähnelt.
        /// </summary>
        public static string RS_Verbrauchskosten {
            get {
                return ResourceManager.GetString("RS_Verbrauchskosten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauchswerte ähnelt.
        /// </summary>
        public static string RS_Verbrauchswerte {
            get {
                return ResourceManager.GetString("RS_Verbrauchswerte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauch [Theoretisch] ähnelt.
        /// </summary>
        public static string RS_VerbrauchTheoretisch {
            get {
                return ResourceManager.GetString("RS_VerbrauchTheoretisch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfügbar ähnelt.
        /// </summary>
        public static string RS_Verfuegbar {
            get {
                return ResourceManager.GetString("RS_Verfuegbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfügbare Datensätze ähnelt.
        /// </summary>
        public static string RS_VerfuegbareDatensaetze {
            get {
                return ResourceManager.GetString("RS_VerfuegbareDatensaetze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfügbare Zertifizierungen ähnelt.
        /// </summary>
        public static string RS_VerfuegbareZertifizierungen {
            get {
                return ResourceManager.GetString("RS_VerfuegbareZertifizierungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vergangene Zeit ähnelt.
        /// </summary>
        public static string RS_VergangeneZeit {
            get {
                return ResourceManager.GetString("RS_VergangeneZeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vergrößern ähnelt.
        /// </summary>
        public static string RS_Vergroeßern {
            get {
                return ResourceManager.GetString("RS_Vergroeßern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die der Netzeinspeisung vergüteten Stromanteil in Prozent ähnelt.
        /// </summary>
        public static string RS_VergueteterStromanteilInProzent {
            get {
                return ResourceManager.GetString("RS_VergueteterStromanteilInProzent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vergütung ähnelt.
        /// </summary>
        public static string RS_Verguetung {
            get {
                return ResourceManager.GetString("RS_Verguetung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vergütung in Euro pro gelieferter Kilowattstunde ähnelt.
        /// </summary>
        public static string RS_Verguetung_EuroProKWh {
            get {
                return ResourceManager.GetString("RS_Verguetung_EuroProKWh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vergütung für Überschuss ähnelt.
        /// </summary>
        public static string RS_VerguetungFuerUeberschuss {
            get {
                return ResourceManager.GetString("RS_VerguetungFuerUeberschuss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vergütung und Ersparnisse ähnelt.
        /// </summary>
        public static string RS_VerguetungUndErsparnisse {
            get {
                return ResourceManager.GetString("RS_VerguetungUndErsparnisse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verkleinern ähnelt.
        /// </summary>
        public static string RS_Verkleinern {
            get {
                return ResourceManager.GetString("RS_Verkleinern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verlust ähnelt.
        /// </summary>
        public static string RS_Verlust {
            get {
                return ResourceManager.GetString("RS_Verlust", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verluste ähnelt.
        /// </summary>
        public static string RS_Verluste {
            get {
                return ResourceManager.GetString("RS_Verluste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verluste durch ähnelt.
        /// </summary>
        public static string RS_Verluste_durch {
            get {
                return ResourceManager.GetString("RS_Verluste_durch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verluste Verschmutzung der PV-Module ähnelt.
        /// </summary>
        public static string RS_Verluste_Verschmutzung_der_PV_Module {
            get {
                return ResourceManager.GetString("RS_Verluste_Verschmutzung_der_PV_Module", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verluste aller Wechselrichter ähnelt.
        /// </summary>
        public static string RS_VerlusteAllerWechselrichter {
            get {
                return ResourceManager.GetString("RS_VerlusteAllerWechselrichter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verluste des ausgewählten Wechselrichters ähnelt.
        /// </summary>
        public static string RS_VerlusteDerAusgewähltenWechselrichter {
            get {
                return ResourceManager.GetString("RS_VerlusteDerAusgewähltenWechselrichter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verlustspannung pro Bypassdiode ähnelt.
        /// </summary>
        public static string RS_VerlustspannungProBypassdiode {
            get {
                return ResourceManager.GetString("RS_VerlustspannungProBypassdiode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verlustspannung pro Bypassdiode in Volt ähnelt.
        /// </summary>
        public static string RS_VerlustspannungProBypassdiodeInV {
            get {
                return ResourceManager.GetString("RS_VerlustspannungProBypassdiodeInV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verlustwerte einfügen ähnelt.
        /// </summary>
        public static string RS_VerlustwerteEinfuegen {
            get {
                return ResourceManager.GetString("RS_VerlustwerteEinfuegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verlustwerte kopieren ähnelt.
        /// </summary>
        public static string RS_VerlustwerteKopieren {
            get {
                return ResourceManager.GetString("RS_VerlustwerteKopieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vermiedene CO₂-Emissionen ähnelt.
        /// </summary>
        public static string RS_VermiedeneCO2Emissionen {
            get {
                return ResourceManager.GetString("RS_VermiedeneCO2Emissionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Veröffentlicht am ähnelt.
        /// </summary>
        public static string RS_VeroeffentlichtAm {
            get {
                return ResourceManager.GetString("RS_VeroeffentlichtAm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Veröffentlichungsdatum ähnelt.
        /// </summary>
        public static string RS_Veroeffentlichungsdatum {
            get {
                return ResourceManager.GetString("RS_Veroeffentlichungsdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Veröffentlichungsdatum Offline-Datenbanken ähnelt.
        /// </summary>
        public static string RS_VeroeffentlichungsdatumOfflineDatenbanken {
            get {
                return ResourceManager.GetString("RS_VeroeffentlichungsdatumOfflineDatenbanken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Veröffentlichungsdatum Online-Datenbanken ähnelt.
        /// </summary>
        public static string RS_VeroeffentlichungsdatumOnlineDatenbanken {
            get {
                return ResourceManager.GetString("RS_VeroeffentlichungsdatumOnlineDatenbanken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschaltet ähnelt.
        /// </summary>
        public static string RS_Verschaltet {
            get {
                return ResourceManager.GetString("RS_Verschaltet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschaltung ähnelt.
        /// </summary>
        public static string RS_Verschaltung {
            get {
                return ResourceManager.GetString("RS_Verschaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschaltung auswählen ähnelt.
        /// </summary>
        public static string RS_VerschaltungAuswaehlen {
            get {
                return ResourceManager.GetString("RS_VerschaltungAuswaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschaltung automatisch optimieren ähnelt.
        /// </summary>
        public static string RS_VerschaltungAutomatischVorschlagen {
            get {
                return ResourceManager.GetString("RS_VerschaltungAutomatischVorschlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschaltung berechnen ähnelt.
        /// </summary>
        public static string RS_VerschaltungBerechnen {
            get {
                return ResourceManager.GetString("RS_VerschaltungBerechnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschaltungen berechnen ähnelt.
        /// </summary>
        public static string RS_VerschaltungenBerechnen {
            get {
                return ResourceManager.GetString("RS_VerschaltungenBerechnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschaltungen gefunden ähnelt.
        /// </summary>
        public static string RS_VerschaltungenGefunden {
            get {
                return ResourceManager.GetString("RS_VerschaltungenGefunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschaltungen im Toleranzbereich anzeigen (gelb markiert) ähnelt.
        /// </summary>
        public static string RS_VerschaltungenImToleranzbereichAnzeigen_gelbMarkiert {
            get {
                return ResourceManager.GetString("RS_VerschaltungenImToleranzbereichAnzeigen_gelbMarkiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschaltungsgrenzen ähnelt.
        /// </summary>
        public static string RS_Verschaltungsgrenzen {
            get {
                return ResourceManager.GetString("RS_Verschaltungsgrenzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschaltung trotz Grenzüberschreitung erlauben ähnelt.
        /// </summary>
        public static string RS_VerschaltungTrotzGrenzueberschreitungErlauben {
            get {
                return ResourceManager.GetString("RS_VerschaltungTrotzGrenzueberschreitungErlauben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschaltung ungültig ähnelt.
        /// </summary>
        public static string RS_VerschaltungUngueltig {
            get {
                return ResourceManager.GetString("RS_VerschaltungUngueltig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschaltung vorschlagen ähnelt.
        /// </summary>
        public static string RS_VerschaltungVorschlagen {
            get {
                return ResourceManager.GetString("RS_VerschaltungVorschlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschattung ähnelt.
        /// </summary>
        public static string RS_Verschattung {
            get {
                return ResourceManager.GetString("RS_Verschattung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschattung durch Montage-System ähnelt.
        /// </summary>
        public static string RS_VerschattungDurchMontageSystem {
            get {
                return ResourceManager.GetString("RS_VerschattungDurchMontageSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschiebefaktor ähnelt.
        /// </summary>
        public static string RS_Verschiebefaktor {
            get {
                return ResourceManager.GetString("RS_Verschiebefaktor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschiebungsfaktor cos(φ) ähnelt.
        /// </summary>
        public static string RS_Verschiebungsfaktor_cos_φ {
            get {
                return ResourceManager.GetString("RS_Verschiebungsfaktor_cos_φ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AGM ähnelt.
        /// </summary>
        public static string RS_Verschlossen_AGM {
            get {
                return ResourceManager.GetString("RS_Verschlossen_AGM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gel ähnelt.
        /// </summary>
        public static string RS_Verschlossen_Gel {
            get {
                return ResourceManager.GetString("RS_Verschlossen_Gel", resourceCulture);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Version aus Projekt ähnelt.
        /// </summary>
        public static string RS_VersionAusProjekt {
            get {
                return ResourceManager.GetString("RS_VersionAusProjekt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version des Datensatzes hochsetzen und speichern ähnelt.
        /// </summary>
        public static string RS_VersionDesDatensatzesHochsetzenUndSpeichern {
            get {
                return ResourceManager.GetString("RS_VersionDesDatensatzesHochsetzenUndSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vertical Bifacial ähnelt.
        /// </summary>
        public static string RS_VerticalBifacial {
            get {
                return ResourceManager.GetString("RS_VerticalBifacial", resourceCulture);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwaltungsgebäude 1000 Angestellte ähnelt.
        /// </summary>
        public static string RS_Verwaltungsgebaeude1000Angestellte {
            get {
                return ResourceManager.GetString("RS_Verwaltungsgebaeude1000Angestellte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwaltungsgebäude 16000 m² ähnelt.
        /// </summary>
        public static string RS_Verwaltungsgebaeude16000m2 {
            get {
                return ResourceManager.GetString("RS_Verwaltungsgebaeude16000m2", resourceCulture);
            }
        }
    }
}
