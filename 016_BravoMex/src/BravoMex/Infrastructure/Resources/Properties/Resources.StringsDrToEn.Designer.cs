namespace BravoMex.Infrastructure.Resources.Properties {
    using System;
    
    
    public partial class Resources {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximaler Neigungswinkel ähnelt.
        /// </summary>
        public static string RS_DrehbegrenzungMaximalerNeigungswinkel {
            get {
                return ResourceManager.GetString("RS_DrehbegrenzungMaximalerNeigungswinkel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Öffnungsdrehwinkel ähnelt.
        /// </summary>
        public static string RS_DrehbegrenzungOeffnungDrehwinkel {
            get {
                return ResourceManager.GetString("RS_DrehbegrenzungOeffnungDrehwinkel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dreileiter ähnelt.
        /// </summary>
        public static string RS_DreiLeiter {
            get {
                return ResourceManager.GetString("RS_DreiLeiter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drucken ähnelt.
        /// </summary>
        public static string RS_Drucken {
            get {
                return ResourceManager.GetString("RS_Drucken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Duplizieren ähnelt.
        /// </summary>
        public static string RS_Duplizieren {
            get {
                return ResourceManager.GetString("RS_Duplizieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ladedauer Boost ähnelt.
        /// </summary>
        public static string RS_DurationBoost {
            get {
                return ResourceManager.GetString("RS_DurationBoost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ladedauer Equalisation ähnelt.
        /// </summary>
        public static string RS_DurationEqualisation {
            get {
                return ResourceManager.GetString("RS_DurationEqualisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ladedauer Full ähnelt.
        /// </summary>
        public static string RS_DurationFull {
            get {
                return ResourceManager.GetString("RS_DurationFull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dynamische Einspeiseabregelung ähnelt.
        /// </summary>
        public static string RS_DynamischeEinspeiseabregelung {
            get {
                return ResourceManager.GetString("RS_DynamischeEinspeiseabregelung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für alle übernehmen ähnelt.
        /// </summary>
        public static string RS_EAutoFürAlleÜbernehmen {
            get {
                return ResourceManager.GetString("RS_EAutoFürAlleÜbernehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Werte einfügen ähnelt.
        /// </summary>
        public static string RS_EAutoWerteEinfuegen {
            get {
                return ResourceManager.GetString("RS_EAutoWerteEinfuegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Werte kopieren ähnelt.
        /// </summary>
        public static string RS_EAutoWerteKopieren {
            get {
                return ResourceManager.GetString("RS_EAutoWerteKopieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_Meteo_GlobalstrahlungAufModulOhneReflexion ähnelt.
        /// </summary>
        public static string RS_EB_Meteo_GlobalstrahlungAufModulOhneReflexion {
            get {
                return ResourceManager.GetString("RS_EB_Meteo_GlobalstrahlungAufModulOhneReflexion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_Meteo0_GlobalstrahlungHorizontal ähnelt.
        /// </summary>
        public static string RS_EB_Meteo0_GlobalstrahlungHorizontal {
            get {
                return ResourceManager.GetString("RS_EB_Meteo0_GlobalstrahlungHorizontal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_Meteo1_AbweichungVomStandardspektrum ähnelt.
        /// </summary>
        public static string RS_EB_Meteo1_AbweichungVomStandardspektrum {
            get {
                return ResourceManager.GetString("RS_EB_Meteo1_AbweichungVomStandardspektrum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_Meteo2_Aufständerung ähnelt.
        /// </summary>
        public static string RS_EB_Meteo2_Aufständerung {
            get {
                return ResourceManager.GetString("RS_EB_Meteo2_Aufständerung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_Meteo3_Verschattung ähnelt.
        /// </summary>
        public static string RS_EB_Meteo3_Verschattung {
            get {
                return ResourceManager.GetString("RS_EB_Meteo3_Verschattung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_Meteo3A_AbschattungDiffus ähnelt.
        /// </summary>
        public static string RS_EB_Meteo3A_AbschattungDiffus {
            get {
                return ResourceManager.GetString("RS_EB_Meteo3A_AbschattungDiffus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_Meteo4_Reflexion ähnelt.
        /// </summary>
        public static string RS_EB_Meteo4_Reflexion {
            get {
                return ResourceManager.GetString("RS_EB_Meteo4_Reflexion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_Meteo4a_BacksideIrradiance ähnelt.
        /// </summary>
        public static string RS_EB_Meteo4a_BacksideIrradiance {
            get {
                return ResourceManager.GetString("RS_EB_Meteo4a_BacksideIrradiance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_Meteo5_GlobalstrahlungAufModul ähnelt.
        /// </summary>
        public static string RS_EB_Meteo5_GlobalstrahlungAufModul {
            get {
                return ResourceManager.GetString("RS_EB_Meteo5_GlobalstrahlungAufModul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV0_PVGlobalstrahlung ähnelt.
        /// </summary>
        public static string RS_EB_PV0_PVGlobalstrahlung {
            get {
                return ResourceManager.GetString("RS_EB_PV0_PVGlobalstrahlung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV1_Verschmutzung ähnelt.
        /// </summary>
        public static string RS_EB_PV1_Verschmutzung {
            get {
                return ResourceManager.GetString("RS_EB_PV1_Verschmutzung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV11_MöglichePVEnergie ähnelt.
        /// </summary>
        public static string RS_EB_PV11_MöglichePVEnergie {
            get {
                return ResourceManager.GetString("RS_EB_PV11_MöglichePVEnergie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV12_AbregelungU ähnelt.
        /// </summary>
        public static string RS_EB_PV12_AbregelungU {
            get {
                return ResourceManager.GetString("RS_EB_PV12_AbregelungU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV12a_DcKopplungPvInBatt ähnelt.
        /// </summary>
        public static string RS_EB_PV12a_DcKopplungPvInBatt {
            get {
                return ResourceManager.GetString("RS_EB_PV12a_DcKopplungPvInBatt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV12b_DcKopplungBattZuLast ähnelt.
        /// </summary>
        public static string RS_EB_PV12b_DcKopplungBattZuLast {
            get {
                return ResourceManager.GetString("RS_EB_PV12b_DcKopplungBattZuLast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV12c_AbregelungPdcStart ähnelt.
        /// </summary>
        public static string RS_EB_PV12c_AbregelungPdcStart {
            get {
                return ResourceManager.GetString("RS_EB_PV12c_AbregelungPdcStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV13_AbregelungI ähnelt.
        /// </summary>
        public static string RS_EB_PV13_AbregelungI {
            get {
                return ResourceManager.GetString("RS_EB_PV13_AbregelungI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV14_AbregelungPDC ähnelt.
        /// </summary>
        public static string RS_EB_PV14_AbregelungPDC {
            get {
                return ResourceManager.GetString("RS_EB_PV14_AbregelungPDC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV15_AbregelungPAC ähnelt.
        /// </summary>
        public static string RS_EB_PV15_AbregelungPAC {
            get {
                return ResourceManager.GetString("RS_EB_PV15_AbregelungPAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV16_MPPAnpassung ähnelt.
        /// </summary>
        public static string RS_EB_PV16_MPPAnpassung {
            get {
                return ResourceManager.GetString("RS_EB_PV16_MPPAnpassung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV17_ErzeugtePVEnergie ähnelt.
        /// </summary>
        public static string RS_EB_PV17_ErzeugtePVEnergie {
            get {
                return ResourceManager.GetString("RS_EB_PV17_ErzeugtePVEnergie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV1a_Bifaciality ähnelt.
        /// </summary>
        public static string RS_EB_PV1a_Bifaciality {
            get {
                return ResourceManager.GetString("RS_EB_PV1a_Bifaciality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV2_STCKonversion ähnelt.
        /// </summary>
        public static string RS_EB_PV2_STCKonversion {
            get {
                return ResourceManager.GetString("RS_EB_PV2_STCKonversion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV3_PVNennenergie ähnelt.
        /// </summary>
        public static string RS_EB_PV3_PVNennenergie {
            get {
                return ResourceManager.GetString("RS_EB_PV3_PVNennenergie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV4_3D_Modulabschattung ähnelt.
        /// </summary>
        public static string RS_EB_PV4_3D_Modulabschattung {
            get {
                return ResourceManager.GetString("RS_EB_PV4_3D_Modulabschattung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV4_Teillast ähnelt.
        /// </summary>
        public static string RS_EB_PV4_Teillast {
            get {
                return ResourceManager.GetString("RS_EB_PV4_Teillast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV5_Temperatur ähnelt.
        /// </summary>
        public static string RS_EB_PV5_Temperatur {
            get {
                return ResourceManager.GetString("RS_EB_PV5_Temperatur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV6_DiodenVerluste ähnelt.
        /// </summary>
        public static string RS_EB_PV6_DiodenVerluste {
            get {
                return ResourceManager.GetString("RS_EB_PV6_DiodenVerluste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV7_MismatchUser ähnelt.
        /// </summary>
        public static string RS_EB_PV7_MismatchUser {
            get {
                return ResourceManager.GetString("RS_EB_PV7_MismatchUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV8_MismatchVerschaltung ähnelt.
        /// </summary>
        public static string RS_EB_PV8_MismatchVerschaltung {
            get {
                return ResourceManager.GetString("RS_EB_PV8_MismatchVerschaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_PV8a_PowerOptimizerVerluste ähnelt.
        /// </summary>
        public static string RS_EB_PV8a_PowerOptimizerVerluste {
            get {
                return ResourceManager.GetString("RS_EB_PV8a_PowerOptimizerVerluste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_WR_5a_EigenverbrauchAusNetzGedeckt ähnelt.
        /// </summary>
        public static string RS_EB_WR_5a_EigenverbrauchAusNetzGedeckt {
            get {
                return ResourceManager.GetString("RS_EB_WR_5a_EigenverbrauchAusNetzGedeckt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_WR0_EingangsEnergie ähnelt.
        /// </summary>
        public static string RS_EB_WR0_EingangsEnergie {
            get {
                return ResourceManager.GetString("RS_EB_WR0_EingangsEnergie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_WR1_AbweichungUzuUnenn ähnelt.
        /// </summary>
        public static string RS_EB_WR1_AbweichungUzuUnenn {
            get {
                return ResourceManager.GetString("RS_EB_WR1_AbweichungUzuUnenn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_WR2_DCAC ähnelt.
        /// </summary>
        public static string RS_EB_WR2_DCAC {
            get {
                return ResourceManager.GetString("RS_EB_WR2_DCAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_WR3_Eigenverbrauch ähnelt.
        /// </summary>
        public static string RS_EB_WR3_Eigenverbrauch {
            get {
                return ResourceManager.GetString("RS_EB_WR3_Eigenverbrauch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_WR3_ZusätzlicheAbregelung ähnelt.
        /// </summary>
        public static string RS_EB_WR3_ZusätzlicheAbregelung {
            get {
                return ResourceManager.GetString("RS_EB_WR3_ZusätzlicheAbregelung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_WR4_Alternativ_VerkabelungGesamt ähnelt.
        /// </summary>
        public static string RS_EB_WR4_Alternativ_VerkabelungGesamt {
            get {
                return ResourceManager.GetString("RS_EB_WR4_Alternativ_VerkabelungGesamt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_WR5_AcEnergie ähnelt.
        /// </summary>
        public static string RS_EB_WR5_AcEnergie {
            get {
                return ResourceManager.GetString("RS_EB_WR5_AcEnergie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RS_EB_WR6_EingespeisteEnergie ähnelt.
        /// </summary>
        public static string RS_EB_WR6_EingespeisteEnergie {
            get {
                return ResourceManager.GetString("RS_EB_WR6_EingespeisteEnergie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EFG ähnelt.
        /// </summary>
        public static string RS_EFG {
            get {
                return ResourceManager.GetString("RS_EFG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigene Produkte ähnelt.
        /// </summary>
        public static string RS_EigeneProdukte {
            get {
                return ResourceManager.GetString("RS_EigeneProdukte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ihr Datensatz ähnelt.
        /// </summary>
        public static string RS_EigenerDatensatz {
            get {
                return ResourceManager.GetString("RS_EigenerDatensatz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenfinanzierung ähnelt.
        /// </summary>
        public static string RS_Eigenfinanzierung {
            get {
                return ResourceManager.GetString("RS_Eigenfinanzierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenkapitalrendite ähnelt.
        /// </summary>
        public static string RS_Eigenkapitalrendite {
            get {
                return ResourceManager.GetString("RS_Eigenkapitalrendite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenverbrauch ähnelt.
        /// </summary>
        public static string RS_Eigenverbrauch {
            get {
                return ResourceManager.GetString("RS_Eigenverbrauch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenverbrauch ohne Last ähnelt.
        /// </summary>
        public static string RS_EigenverbrauchOhneLast {
            get {
                return ResourceManager.GetString("RS_EigenverbrauchOhneLast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenverbrauch ohne Last (in W) ähnelt.
        /// </summary>
        public static string RS_EigenverbrauchOhneLastInW {
            get {
                return ResourceManager.GetString("RS_EigenverbrauchOhneLastInW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenverbrauchsabgabe ähnelt.
        /// </summary>
        public static string RS_Eigenverbrauchsabgabe {
            get {
                return ResourceManager.GetString("RS_Eigenverbrauchsabgabe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenverbrauch Standby ähnelt.
        /// </summary>
        public static string RS_EigenverbrauchStandby {
            get {
                return ResourceManager.GetString("RS_EigenverbrauchStandby", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenverbrauch Standby (in W) ähnelt.
        /// </summary>
        public static string RS_EigenverbrauchStandbyInW {
            get {
                return ResourceManager.GetString("RS_EigenverbrauchStandbyInW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenverbrauchsvergütung ähnelt.
        /// </summary>
        public static string RS_Eigenverbrauchsverguetung {
            get {
                return ResourceManager.GetString("RS_Eigenverbrauchsverguetung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einbauort ähnelt.
        /// </summary>
        public static string RS_Einbauort {
            get {
                return ResourceManager.GetString("RS_Einbauort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einbausituation ähnelt.
        /// </summary>
        public static string RS_Einbausituation {
            get {
                return ResourceManager.GetString("RS_Einbausituation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist bereits ein Datensatz mit einem gleichen Versionsdatum vorhanden. Bitte überprüfen Sie die Version Ihres Produkts oder kontaktieren Sie unseren Support.
        /// </summary>
        public static string RS_EinDatensatzMitGleicherVersionIstBereitsVorhanden {
            get {
                return ResourceManager.GetString("RS_EinDatensatzMitGleicherVersionIstBereitsVorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eine Aktualsierung ist nicht möglich. Sie verwenden bereits den aktuellsten Datensatz von PVSOL. ähnelt.
        /// </summary>
        public static string RS_EineAktualsierungIstNichtMoeglich {
            get {
                return ResourceManager.GetString("RS_EineAktualsierungIstNichtMoeglich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ich besitze bereits eine Benutzer-ID ähnelt.
        /// </summary>
        public static string RS_EineBekannteBenutzerIDEingeben {
            get {
                return ResourceManager.GetString("RS_EineBekannteBenutzerIDEingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eine Konfigurationsdatei von PVSOL konnte nnicht geladen werden. ähnelt.
        /// </summary>
        public static string RS_EineKonfigurationsdateiVonPVSOLkonnteNnichtGeladenWerden {
            get {
                return ResourceManager.GetString("RS_EineKonfigurationsdateiVonPVSOLkonnteNnichtGeladenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ich habe noch keine Benutzer-ID und möchte diese anfordern ähnelt.
        /// </summary>
        public static string RS_EineNeueBenutzerIDAnfordern {
            get {
                return ResourceManager.GetString("RS_EineNeueBenutzerIDAnfordern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eine vollständige Liste der neuen Features, Änderungen und Verbesserungen finden Sie in den Release Notes. ähnelt.
        /// </summary>
        public static string RS_EineVollstaendigeListeDerNeuenFeaturesAenderungenUndVerversserungenFindenSieInDenReleaseNotes {
            get {
                return ResourceManager.GetString("RS_EineVollstaendigeListeDerNeuenFeaturesAenderungenUndVerversserungenFindenSieInDenReleaseNotes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfamilienhaus Mitteleuropa ähnelt.
        /// </summary>
        public static string RS_EinfamilienhausMitteleuropa {
            get {
                return ResourceManager.GetString("RS_EinfamilienhausMitteleuropa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfamilienhaus Südhalbkugel ähnelt.
        /// </summary>
        public static string RS_EinfamilienhausSüdhalbkugel {
            get {
                return ResourceManager.GetString("RS_EinfamilienhausSüdhalbkugel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfügen ähnelt.
        /// </summary>
        public static string RS_Einfuegen {
            get {
                return ResourceManager.GetString("RS_Einfuegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einführung in das Programm ähnelt.
        /// </summary>
        public static string RS_EinfuehrungInDasProgramm {
            get {
                return ResourceManager.GetString("RS_EinfuehrungInDasProgramm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einfügen ähnelt.
        /// </summary>
        public static string rs_Einfügen {
            get {
                return ResourceManager.GetString("rs_Einfügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabe der Heizlast ähnelt.
        /// </summary>
        public static string RS_EingabeDerHeizlastOderDesHeizwaermebedarfs {
            get {
                return ResourceManager.GetString("RS_EingabeDerHeizlastOderDesHeizwaermebedarfs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabe der Kabelverluste ähnelt.
        /// </summary>
        public static string RS_EingabeDerKabelverluste {
            get {
                return ResourceManager.GetString("RS_EingabeDerKabelverluste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabe der Verschattung ähnelt.
        /// </summary>
        public static string RS_EingabeDerVerschattung {
            get {
                return ResourceManager.GetString("RS_EingabeDerVerschattung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabe der Verschmutzung fürs Jahr ähnelt.
        /// </summary>
        public static string RS_EingabeDerVerschmutzungFuersJahr {
            get {
                return ResourceManager.GetString("RS_EingabeDerVerschmutzungFuersJahr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabe der Verschmutzung in Monatswerten ähnelt.
        /// </summary>
        public static string RS_EingabeDerVerschmutzungInMonatswerten {
            get {
                return ResourceManager.GetString("RS_EingabeDerVerschmutzungInMonatswerten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabe des Albedo fürs Jahr ähnelt.
        /// </summary>
        public static string RS_EingabeDesAlbedoFuersJahr {
            get {
                return ResourceManager.GetString("RS_EingabeDesAlbedoFuersJahr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabe des Albedo in Monatswerten ähnelt.
        /// </summary>
        public static string RS_EingabeDesAlbedoInMonatswerten {
            get {
                return ResourceManager.GetString("RS_EingabeDesAlbedoInMonatswerten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingeben ähnelt.
        /// </summary>
        public static string RS_Eingeben {
            get {
                return ResourceManager.GetString("RS_Eingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingespeiste PV-Leistung ähnelt.
        /// </summary>
        public static string RS_EingespeistePvLeistung {
            get {
                return ResourceManager.GetString("RS_EingespeistePvLeistung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einheit ähnelt.
        /// </summary>
        public static string RS_Einheit {
            get {
                return ResourceManager.GetString("RS_Einheit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einheit der Werte: ähnelt.
        /// </summary>
        public static string RS_EinheitDerWerte {
            get {
                return ResourceManager.GetString("RS_EinheitDerWerte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einheitensystem ähnelt.
        /// </summary>
        public static string RS_Einheitensystem {
            get {
                return ResourceManager.GetString("RS_Einheitensystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einheit für Energien: ähnelt.
        /// </summary>
        public static string RS_EinheitFuerEnergien {
            get {
                return ResourceManager.GetString("RS_EinheitFuerEnergien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einheit für Temperaturen: ähnelt.
        /// </summary>
        public static string RS_EinheitFuerTemperaturen {
            get {
                return ResourceManager.GetString("RS_EinheitFuerTemperaturen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einleiter ähnelt.
        /// </summary>
        public static string RS_EinLeiter {
            get {
                return ResourceManager.GetString("RS_EinLeiter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einmalzahlungen ähnelt.
        /// </summary>
        public static string RS_Einmalzahlungen {
            get {
                return ResourceManager.GetString("RS_Einmalzahlungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein modulintegrierter Leistungsoptimierer wurde entfernt ähnelt.
        /// </summary>
        public static string RS_EinModulintegrierterLeistungsoptimiererWurdeEntfernt {
            get {
                return ResourceManager.GetString("RS_EinModulintegrierterLeistungsoptimiererWurdeEntfernt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein modulintegrierter Leistungsoptimierer wurde hinzugefügt ähnelt.
        /// </summary>
        public static string RS_EinModulintegrierterLeistungsoptimiererWurdeHinzugefuegt {
            get {
                return ResourceManager.GetString("RS_EinModulintegrierterLeistungsoptimiererWurdeHinzugefuegt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein Neustart von PVSOL Koennte das Problem Beheben ähnelt.
        /// </summary>
        public static string RS_EinNeustartVonPVSOLKoennteDasProblemBeheben {
            get {
                return ResourceManager.GetString("RS_EinNeustartVonPVSOLKoennteDasProblemBeheben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein Problem ist aufgetreten und die 3D-Visualisierung ist abgestürzt ähnelt.
        /// </summary>
        public static string RS_EinProblemIstAufgetretenUndDie3DVisualisierungIstAbgestuerzt {
            get {
                return ResourceManager.GetString("RS_EinProblemIstAufgetretenUndDie3DVisualisierungIstAbgestuerzt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einsatz dreiphasig möglich ähnelt.
        /// </summary>
        public static string RS_EinsatzDreiphaisgMoeglich {
            get {
                return ResourceManager.GetString("RS_EinsatzDreiphaisgMoeglich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einsatz einphasig möglich ähnelt.
        /// </summary>
        public static string RS_EinsatzEinphasigMoeglich {
            get {
                return ResourceManager.GetString("RS_EinsatzEinphasigMoeglich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einsatz im Inselnetz ähnelt.
        /// </summary>
        public static string RS_EinsatzImInselnetz {
            get {
                return ResourceManager.GetString("RS_EinsatzImInselnetz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einsatz zweiphasig möglich ähnelt.
        /// </summary>
        public static string RS_EinsatzZweiphaisgMoeglich {
            get {
                return ResourceManager.GetString("RS_EinsatzZweiphaisgMoeglich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einschaltintervall ähnelt.
        /// </summary>
        public static string RS_Einschaltintervall {
            get {
                return ResourceManager.GetString("RS_Einschaltintervall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einschränkungen bei der Benutzung: ähnelt.
        /// </summary>
        public static string RS_EinschraenkungenBeiDerBenutzung {
            get {
                return ResourceManager.GetString("RS_EinschraenkungenBeiDerBenutzung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einsparungen Energiekosten ähnelt.
        /// </summary>
        public static string RS_Einsparungen_Strombezugskosten {
            get {
                return ResourceManager.GetString("RS_Einsparungen_Strombezugskosten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einsparungen Energiekosten ähnelt.
        /// </summary>
        public static string RS_EinsparungenEnergiekosten {
            get {
                return ResourceManager.GetString("RS_EinsparungenEnergiekosten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einsparungen thermisch ähnelt.
        /// </summary>
        public static string RS_EinsparungenThermisch {
            get {
                return ResourceManager.GetString("RS_EinsparungenThermisch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einspeiseabregelung ähnelt.
        /// </summary>
        public static string RS_EinspeiseAbregelung {
            get {
                return ResourceManager.GetString("RS_EinspeiseAbregelung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einspeiseabregelung jetzt auch absolut ähnelt.
        /// </summary>
        public static string RS_EinspeiseAbregelungJetztAuchAbsolut {
            get {
                return ResourceManager.GetString("RS_EinspeiseAbregelungJetztAuchAbsolut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einspeisephasen ähnelt.
        /// </summary>
        public static string RS_Einspeisephasen {
            get {
                return ResourceManager.GetString("RS_Einspeisephasen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einspeisetarif ähnelt.
        /// </summary>
        public static string RS_Einspeisetarif {
            get {
                return ResourceManager.GetString("RS_Einspeisetarif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einspeisetarife ähnelt.
        /// </summary>
        public static string RS_Einspeisetarife {
            get {
                return ResourceManager.GetString("RS_Einspeisetarife", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Einspeisetarife wurden nicht übernommen. ähnelt.
        /// </summary>
        public static string RS_EinspeisetarifeNichtUebernommen {
            get {
                return ResourceManager.GetString("RS_EinspeisetarifeNichtUebernommen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einspeiseverg?tung ähnelt.
        /// </summary>
        public static string RS_Einspeiseverguetung {
            get {
                return ResourceManager.GetString("RS_Einspeiseverguetung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einspeisezähler ähnelt.
        /// </summary>
        public static string RS_Einspeisezähler {
            get {
                return ResourceManager.GetString("RS_Einspeisezähler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einspeisungsobergrenze ähnelt.
        /// </summary>
        public static string RS_Einspeisungsobergrenze {
            get {
                return ResourceManager.GetString("RS_Einspeisungsobergrenze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstrahlung ähnelt.
        /// </summary>
        public static string RS_Einstrahlung {
            get {
                return ResourceManager.GetString("RS_Einstrahlung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstrahlung in W ähnelt.
        /// </summary>
        public static string RS_Einstrahlung_in_W {
            get {
                return ResourceManager.GetString("RS_Einstrahlung_in_W", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstrahlung pro Modulfläche ähnelt.
        /// </summary>
        public static string RS_Einstrahlung_pro_Modulfläche {
            get {
                return ResourceManager.GetString("RS_Einstrahlung_pro_Modulfläche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstrahlung [W] ähnelt.
        /// </summary>
        public static string RS_Einstrahlung_W {
            get {
                return ResourceManager.GetString("RS_Einstrahlung_W", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstrahlung geneigt ähnelt.
        /// </summary>
        public static string RS_EinstrahlungGeneigt {
            get {
                return ResourceManager.GetString("RS_EinstrahlungGeneigt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstrahlung geneigt ohne ähnelt.
        /// </summary>
        public static string RS_EinstrahlungGeneigtOhne {
            get {
                return ResourceManager.GetString("RS_EinstrahlungGeneigtOhne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstrahlung hor ähnelt.
        /// </summary>
        public static string RS_EinstrahlungHor {
            get {
                return ResourceManager.GetString("RS_EinstrahlungHor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein Tag pro Zeile ähnelt.
        /// </summary>
        public static string RS_EinTagProZeile {
            get {
                return ResourceManager.GetString("RS_EinTagProZeile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein Eintrag wird beim Export und bei der Erstellung der Kostenpraesentation berücksichtigt ähnelt.
        /// </summary>
        public static string RS_EintragWirdBeimExportUndBeiErstellungDerPraesentationBeruecksichtigt {
            get {
                return ResourceManager.GetString("RS_EintragWirdBeimExportUndBeiErstellungDerPraesentationBeruecksichtigt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein Eintrag wird standardmäßig zur Stückliste hinzugefügt (Änderung wirkt sich auf alle Projekte aus) ähnelt.
        /// </summary>
        public static string RS_EintragWirdStandardmaessigZurStuecklisteHinzugefuegt_Projektuebergreifend {
            get {
                return ResourceManager.GetString("RS_EintragWirdStandardmaessigZurStuecklisteHinzugefuegt_Projektuebergreifend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein untergeordneter Datensatz wurde gelöscht ähnelt.
        /// </summary>
        public static string RS_EinUntergeordneterDatensatzWurdeGeloescht {
            get {
                return ResourceManager.GetString("RS_EinUntergeordneterDatensatzWurdeGeloescht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein Update der Datenbank oder des Programms ist leider nicht mehr möglich ähnelt.
        /// </summary>
        public static string RS_EinUpdateDerDatenbankOderDesProgrammsIstLeiderNichtMehrMoeglich {
            get {
                return ResourceManager.GetString("RS_EinUpdateDerDatenbankOderDesProgrammsIstLeiderNichtMehrMoeglich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein Wert pro Zeile ähnelt.
        /// </summary>
        public static string RS_EinWertProZeile {
            get {
                return ResourceManager.GetString("RS_EinWertProZeile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einzelpreis ähnelt.
        /// </summary>
        public static string RS_Einzelpreis {
            get {
                return ResourceManager.GetString("RS_Einzelpreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einzelverbraucher ähnelt.
        /// </summary>
        public static string RS_Einzelverbraucher {
            get {
                return ResourceManager.GetString("RS_Einzelverbraucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einzelverbraucher definieren ähnelt.
        /// </summary>
        public static string RS_EinzelverbraucherDefinieren {
            get {
                return ResourceManager.GetString("RS_EinzelverbraucherDefinieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einzustellender Cos ähnelt.
        /// </summary>
        public static string RS_EinzustellenderCos {
            get {
                return ResourceManager.GetString("RS_EinzustellenderCos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Elektrische Daten ähnelt.
        /// </summary>
        public static string RS_ElektrischeDaten {
            get {
                return ResourceManager.GetString("RS_ElektrischeDaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Elektrische Daten AC ähnelt.
        /// </summary>
        public static string RS_ElektrischeDatenAC {
            get {
                return ResourceManager.GetString("RS_ElektrischeDatenAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Elektrische Daten DC ähnelt.
        /// </summary>
        public static string RS_ElektrischeDatenDC {
            get {
                return ResourceManager.GetString("RS_ElektrischeDatenDC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Elektrische Daten sonstige ähnelt.
        /// </summary>
        public static string RS_ElektrischeDatenSonstige {
            get {
                return ResourceManager.GetString("RS_ElektrischeDatenSonstige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ElektrischerEnergieverbrauchWaermepumpe ähnelt.
        /// </summary>
        public static string RS_ElektrischerEnergieverbrauchWaermepumpe {
            get {
                return ResourceManager.GetString("RS_ElektrischerEnergieverbrauchWaermepumpe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ElektrischerEnergieverbrauchWaermepumpeSolar ähnelt.
        /// </summary>
        public static string RS_ElektrischerEnergieverbrauchWaermepumpeSolar {
            get {
                return ResourceManager.GetString("RS_ElektrischerEnergieverbrauchWaermepumpeSolar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Elektroauto ähnelt.
        /// </summary>
        public static string RS_ElektroAuto {
            get {
                return ResourceManager.GetString("RS_ElektroAuto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Elektroautos ähnelt.
        /// </summary>
        public static string RS_ElektroAutos {
            get {
                return ResourceManager.GetString("RS_ElektroAutos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Elektroautos und Ladestationen ähnelt.
        /// </summary>
        public static string RS_ElektroAutoUndLadestation {
            get {
                return ResourceManager.GetString("RS_ElektroAutoUndLadestation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Emissionskoeffizient ähnelt.
        /// </summary>
        public static string RS_Emissionskoeffizient {
            get {
                return ResourceManager.GetString("RS_Emissionskoeffizient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Emissionskoeffizient (Prozent) ähnelt.
        /// </summary>
        public static string RS_Emissionskoeffizient_Prozent {
            get {
                return ResourceManager.GetString("RS_Emissionskoeffizient_Prozent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Empfehlung HTW ähnelt.
        /// </summary>
        public static string RS_EmpfehlungHTW {
            get {
                return ResourceManager.GetString("RS_EmpfehlungHTW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ende ähnelt.
        /// </summary>
        public static string RS_Ende {
            get {
                return ResourceManager.GetString("RS_Ende", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ende in ProzentHTW ähnelt.
        /// </summary>
        public static string RS_EndeInProzent {
            get {
                return ResourceManager.GetString("RS_EndeInProzent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Endenergiebedarf ähnelt.
        /// </summary>
        public static string RS_Endenergiebedarf {
            get {
                return ResourceManager.GetString("RS_Endenergiebedarf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entladung ähnelt.
        /// </summary>
        public static string RS_Endladung {
            get {
                return ResourceManager.GetString("RS_Endladung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Endzeit ähnelt.
        /// </summary>
        public static string RS_Endzeit {
            get {
                return ResourceManager.GetString("RS_Endzeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energie in kWh ähnelt.
        /// </summary>
        public static string RS_EnegieInKWh {
            get {
                return ResourceManager.GetString("RS_EnegieInKWh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energie ähnelt.
        /// </summary>
        public static string RS_Energie {
            get {
                return ResourceManager.GetString("RS_Energie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energie aus den Batteriewechselrichtern ähnelt.
        /// </summary>
        public static string RS_EnergieAusDenBatteriewechselrichtern {
            get {
                return ResourceManager.GetString("RS_EnergieAusDenBatteriewechselrichtern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energiebilanz ähnelt.
        /// </summary>
        public static string RS_EnergieBilanz {
            get {
                return ResourceManager.GetString("RS_EnergieBilanz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energieeffizienzklasse ähnelt.
        /// </summary>
        public static string RS_Energieeffizienzklasse {
            get {
                return ResourceManager.GetString("RS_Energieeffizienzklasse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energieertrag nach EnEV ähnelt.
        /// </summary>
        public static string RS_Energieertrag_für_EnEV {
            get {
                return ResourceManager.GetString("RS_Energieertrag_für_EnEV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energieertrag nach DIN 15316-4-6 ähnelt.
        /// </summary>
        public static string RS_Energieertrag_nach_DIN_15316_4_6 {
            get {
                return ResourceManager.GetString("RS_Energieertrag_nach_DIN_15316_4_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energieerzeugung ähnelt.
        /// </summary>
        public static string rs_Energieerzeugung {
            get {
                return ResourceManager.GetString("rs_Energieerzeugung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energiefluss ähnelt.
        /// </summary>
        public static string RS_EnergieFluss {
            get {
                return ResourceManager.GetString("RS_EnergieFluss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energiefluss (Grafik) ähnelt.
        /// </summary>
        public static string RS_EnergieFlussGrafik {
            get {
                return ResourceManager.GetString("RS_EnergieFlussGrafik", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energieflusssensor ähnelt.
        /// </summary>
        public static string RS_Energieflusssensor {
            get {
                return ResourceManager.GetString("RS_Energieflusssensor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energiekonto ähnelt.
        /// </summary>
        public static string RS_Energiekonto {
            get {
                return ResourceManager.GetString("RS_Energiekonto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energiekostenentwicklung ähnelt.
        /// </summary>
        public static string RS_EnergiekostenEntwicklung {
            get {
                return ResourceManager.GetString("RS_EnergiekostenEntwicklung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energiesparlampe, dunkler Raum, geringe Nutzung ähnelt.
        /// </summary>
        public static string RS_EnergiesparlampeDunklerRaumGeringeNutzung {
            get {
                return ResourceManager.GetString("RS_EnergiesparlampeDunklerRaumGeringeNutzung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energiesparlampe, dunkler Raum, häufige Nutzung ähnelt.
        /// </summary>
        public static string RS_EnergiesparlampeDunklerRaumHaeufigeNutzung {
            get {
                return ResourceManager.GetString("RS_EnergiesparlampeDunklerRaumHaeufigeNutzung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energiesparlampe, dunkler Raum, übliche Nutzung ähnelt.
        /// </summary>
        public static string RS_EnergiesparlampeDunklerRaumUeblicheNutzung {
            get {
                return ResourceManager.GetString("RS_EnergiesparlampeDunklerRaumUeblicheNutzung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energiesparlampe, heller Raum, geringe Nutzung ähnelt.
        /// </summary>
        public static string RS_EnergiesparlampeHellerRaumGeringeNutzung {
            get {
                return ResourceManager.GetString("RS_EnergiesparlampeHellerRaumGeringeNutzung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energiesparlampe, heller Raum, häufige Nutzung ähnelt.
        /// </summary>
        public static string RS_EnergiesparlampeHellerRaumHaeufigeNutzung {
            get {
                return ResourceManager.GetString("RS_EnergiesparlampeHellerRaumHaeufigeNutzung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energiesparlampe, heller Raum, übliche Nutzung ähnelt.
        /// </summary>
        public static string RS_EnergiesparlampeHellerRaumUeblicheNutzung {
            get {
                return ResourceManager.GetString("RS_EnergiesparlampeHellerRaumUeblicheNutzung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energiesparlampe, normaler Raum, geringe Nutzung ähnelt.
        /// </summary>
        public static string RS_EnergiesparlampeNormalerRaumGeringeNutzung {
            get {
                return ResourceManager.GetString("RS_EnergiesparlampeNormalerRaumGeringeNutzung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energiesparlampe, normaler Raum, häufige Nutzung ähnelt.
        /// </summary>
        public static string RS_EnergiesparlampeNormalerRaumHaeufigeNutzung {
            get {
                return ResourceManager.GetString("RS_EnergiesparlampeNormalerRaumHaeufigeNutzung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energiesparlampe, normaler Raum, übliche Nutzung ähnelt.
        /// </summary>
        public static string RS_EnergiesparlampeNormalerRaumUeblicheNutzung {
            get {
                return ResourceManager.GetString("RS_EnergiesparlampeNormalerRaumUeblicheNutzung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energieüberschuss ähnelt.
        /// </summary>
        public static string rs_Energieüberschuss {
            get {
                return ResourceManager.GetString("rs_Energieüberschuss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energieverbrauch pro Jahr ähnelt.
        /// </summary>
        public static string RS_EnergieverbrauchProJahr {
            get {
                return ResourceManager.GetString("RS_EnergieverbrauchProJahr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Energieversorger ähnelt.
        /// </summary>
        public static string RS_Energieversorger {
            get {
                return ResourceManager.GetString("RS_Energieversorger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entladezyklen/2 ähnelt.
        /// </summary>
        public static string RS_Enladezyklen2 {
            get {
                return ResourceManager.GetString("RS_Enladezyklen2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entladezyklen/3 ähnelt.
        /// </summary>
        public static string RS_Enladezyklen3 {
            get {
                return ResourceManager.GetString("RS_Enladezyklen3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entgelt für Feinjustage/Saldo ähnelt.
        /// </summary>
        public static string RS_EntgeltFuerSaldo {
            get {
                return ResourceManager.GetString("RS_EntgeltFuerSaldo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entladedauer in Stunden ähnelt.
        /// </summary>
        public static string RS_EntladedauerInStunden {
            get {
                return ResourceManager.GetString("RS_EntladedauerInStunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entladeleistung ähnelt.
        /// </summary>
        public static string RS_Entladeleistung {
            get {
                return ResourceManager.GetString("RS_Entladeleistung", resourceCulture);
            }
        }
    }
}
