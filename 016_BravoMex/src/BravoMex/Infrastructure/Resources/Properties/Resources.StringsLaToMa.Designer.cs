namespace BravoMex.Infrastructure.Resources.Properties {
    public partial class Resources {
        
        public static string RS_Ladeleistung {
            get {
                return ResourceManager.GetString("RS_Ladeleistung", resourceCulture);
            }
        }
        
        public static string RS_LadeleistungInKw {
            get {
                return ResourceManager.GetString("RS_LadeleistungInKw", resourceCulture);
            }
        }
        
        public static string RS_LadeleistungKleinerAlsNennleistung {
            get {
                return ResourceManager.GetString("RS_LadeleistungKleinerAlsNennleistung", resourceCulture);
            }
        }
        
        public static string RS_LadeleistungMax {
            get {
                return ResourceManager.GetString("RS_LadeleistungMax", resourceCulture);
            }
        }
        
        public static string RS_LadeleistungMaxInKw {
            get {
                return ResourceManager.GetString("RS_LadeleistungMaxInKw", resourceCulture);
            }
        }
        
        public static string RS_Lademodus {
            get {
                return ResourceManager.GetString("RS_Lademodus", resourceCulture);
            }
        }
        
        public static string RS_Laden {
            get {
                return ResourceManager.GetString("RS_Laden", resourceCulture);
            }
        }
        
        public static string RS_Laden_Friseur {
            get {
                return ResourceManager.GetString("RS_Laden_Friseur", resourceCulture);
            }
        }
        
        public static string RS_LadenPP1 {
            get {
                return ResourceManager.GetString("RS_LadenPP1", resourceCulture);
            }
        }
        
        public static string RS_LadeProjekt {
            get {
                return ResourceManager.GetString("RS_LadeProjekt", resourceCulture);
            }
        }
        
        public static string RS_Laderegelung {
            get {
                return ResourceManager.GetString("RS_Laderegelung", resourceCulture);
            }
        }
        
        public static string RS_LadeStation {
            get {
                return ResourceManager.GetString("RS_LadeStation", resourceCulture);
            }
        }
        
        public static string RS_Ladestrategie {
            get {
                return ResourceManager.GetString("RS_Ladestrategie", resourceCulture);
            }
        }
        
        public static string RS_LadestrategieMitLegende {
            get {
                return ResourceManager.GetString("RS_LadestrategieMitLegende", resourceCulture);
            }
        }
        
        public static string RS_Ladetechnik {
            get {
                return ResourceManager.GetString("RS_Ladetechnik", resourceCulture);
            }
        }
        
        public static string RS_Ladewirkungsgrad {
            get {
                return ResourceManager.GetString("RS_Ladewirkungsgrad", resourceCulture);
            }
        }
        
        public static string RS_Ladezustand {
            get {
                return ResourceManager.GetString("RS_Ladezustand", resourceCulture);
            }
        }
        
        public static string RS_Ladezustand_C10 {
            get {
                return ResourceManager.GetString("RS_Ladezustand_C10", resourceCulture);
            }
        }
        
        public static string RS_Ladezustand_C10_Auto {
            get {
                return ResourceManager.GetString("RS_Ladezustand_C10_Auto", resourceCulture);
            }
        }
        
        public static string RS_LadezustandsabhaengigerLastabwurf {
            get {
                return ResourceManager.GetString("RS_LadezustandsabhaengigerLastabwurf", resourceCulture);
            }
        }
        
        public static string RS_LadezustandsabhaengigerStart {
            get {
                return ResourceManager.GetString("RS_LadezustandsabhaengigerStart", resourceCulture);
            }
        }
        
        public static string RS_Laenge {
            get {
                return ResourceManager.GetString("RS_Laenge", resourceCulture);
            }
        }
        
        public static string RS_LaengeInMm {
            get {
                return ResourceManager.GetString("RS_LaengeInMm", resourceCulture);
            }
        }
        
        public static string RS_Laengengrad {
            get {
                return ResourceManager.GetString("RS_Laengengrad", resourceCulture);
            }
        }
        
        public static string RS_Land {
            get {
                return ResourceManager.GetString("RS_Land", resourceCulture);
            }
        }
        
        public static string RS_LandDesKlimastandortsWirdInTarifenVorausgewaehlt {
            get {
                return ResourceManager.GetString("RS_LandDesKlimastandortsWirdInTarifenVorausgewaehlt", resourceCulture);
            }
        }
        
        public static string RS_Landesweit {
            get {
                return ResourceManager.GetString("RS_Landesweit", resourceCulture);
            }
        }
        
        public static string RS_LandgutGhana {
            get {
                return ResourceManager.GetString("RS_LandgutGhana", resourceCulture);
            }
        }
        
        public static string RS_Landwirtschaftsbetriebe {
            get {
                return ResourceManager.GetString("RS_Landwirtschaftsbetriebe", resourceCulture);
            }
        }
        
        public static string RS_LangfristigeDegradation {
            get {
                return ResourceManager.GetString("RS_LangfristigeDegradation", resourceCulture);
            }
        }
        
        public static string RS_Lastabwurf {
            get {
                return ResourceManager.GetString("RS_Lastabwurf", resourceCulture);
            }
        }
        
        public static string RS_Lastabwurf_Link {
            get {
                return ResourceManager.GetString("RS_Lastabwurf_Link", resourceCulture);
            }
        }
        
        public static string RS_LastgangMitKonstantemStromverbrauch {
            get {
                return ResourceManager.GetString("RS_LastgangMitKonstantemStromverbrauch", resourceCulture);
            }
        }
        
        public static string RS_Lastprofil {
            get {
                return ResourceManager.GetString("RS_Lastprofil", resourceCulture);
            }
        }
        
        public static string RS_Lastprofil_ausMesswerten {
            get {
                return ResourceManager.GetString("RS_Lastprofil_ausMesswerten", resourceCulture);
            }
        }
        
        public static string RS_Lastprofil_ausTagesverlaufen {
            get {
                return ResourceManager.GetString("RS_Lastprofil_ausTagesverlaufen", resourceCulture);
            }
        }
        
        public static string RS_Lastprofil5000Haushalt {
            get {
                return ResourceManager.GetString("RS_Lastprofil5000Haushalt", resourceCulture);
            }
        }
        
        public static string RS_LastprofilDefinieren {
            get {
                return ResourceManager.GetString("RS_LastprofilDefinieren", resourceCulture);
            }
        }
        
        public static string RS_Lastprofile {
            get {
                return ResourceManager.GetString("RS_Lastprofile", resourceCulture);
            }
        }
        
        public static string RS_Lastprofile_ausMesswerten {
            get {
                return ResourceManager.GetString("RS_Lastprofile_ausMesswerten", resourceCulture);
            }
        }
        
        public static string RS_Lastprofile_ausTagesverlaufen {
            get {
                return ResourceManager.GetString("RS_Lastprofile_ausTagesverlaufen", resourceCulture);
            }
        }
        
        public static string RS_Lastprofile_Einzelverbraucher {
            get {
                return ResourceManager.GetString("RS_Lastprofile_Einzelverbraucher", resourceCulture);
            }
        }
        
        public static string RS_LastprofilLadenUndImportieren {
            get {
                return ResourceManager.GetString("RS_LastprofilLadenUndImportieren", resourceCulture);
            }
        }
        
        public static string RS_LastprofilLoeschen {
            get {
                return ResourceManager.GetString("RS_LastprofilLoeschen", resourceCulture);
            }
        }
        
        public static string RS_LastprofilMitKonstanterLast {
            get {
                return ResourceManager.GetString("RS_LastprofilMitKonstanterLast", resourceCulture);
            }
        }
        
        public static string RS_LastprofilMitKonstanterLastHinweis {
            get {
                return ResourceManager.GetString("RS_LastprofilMitKonstanterLastHinweis", resourceCulture);
            }
        }
        
        public static string RS_LastprofilUMHalbesJahrVerschieben {
            get {
                return ResourceManager.GetString("RS_LastprofilUMHalbesJahrVerschieben", resourceCulture);
            }
        }
        
        public static string RS_Lasttrennschalter {
            get {
                return ResourceManager.GetString("RS_Lasttrennschalter", resourceCulture);
            }
        }
        
        public static string rs_Laufzeit {
            get {
                return ResourceManager.GetString("rs_Laufzeit", resourceCulture);
            }
        }
        
        public static string RS_Layout {
            get {
                return ResourceManager.GetString("RS_Layout", resourceCulture);
            }
        }
        
        public static string RS_Lebensdauer {
            get {
                return ResourceManager.GetString("RS_Lebensdauer", resourceCulture);
            }
        }
        
        public static string RS_LeergewichtInKg {
            get {
                return ResourceManager.GetString("RS_LeergewichtInKg", resourceCulture);
            }
        }
        
        public static string RS_Leerlaufspannung {
            get {
                return ResourceManager.GetString("RS_Leerlaufspannung", resourceCulture);
            }
        }
        
        public static string RS_Leerlaufspannung_LL_inV {
            get {
                return ResourceManager.GetString("RS_Leerlaufspannung_LL_inV", resourceCulture);
            }
        }
        
        public static string RS_Leerlaufspannung_V {
            get {
                return ResourceManager.GetString("RS_Leerlaufspannung_V", resourceCulture);
            }
        }
        
        public static string RS_LeerlaufspannungBeiTeillast {
            get {
                return ResourceManager.GetString("RS_LeerlaufspannungBeiTeillast", resourceCulture);
            }
        }
        
        public static string RS_Legende {
            get {
                return ResourceManager.GetString("RS_Legende", resourceCulture);
            }
        }
        
        public static string RS_LegionellenSchaltung {
            get {
                return ResourceManager.GetString("RS_LegionellenSchaltung", resourceCulture);
            }
        }
        
        public static string RS_LeiderIstIhreLizenzNichtMehrUpdatefaehig {
            get {
                return ResourceManager.GetString("RS_LeiderIstIhreLizenzNichtMehrUpdatefaehig", resourceCulture);
            }
        }
        
        public static string RS_LeiderIstKeineSicherungskopieDesProjektesVorhanden {
            get {
                return ResourceManager.GetString("RS_LeiderIstKeineSicherungskopieDesProjektesVorhanden", resourceCulture);
            }
        }
        
        public static string RS_Leistung {
            get {
                return ResourceManager.GetString("RS_Leistung", resourceCulture);
            }
        }
        
        public static string RS_Leistung_kW {
            get {
                return ResourceManager.GetString("RS_Leistung_kW", resourceCulture);
            }
        }
        
        public static string RS_Leistung_zu_Nennleistung {
            get {
                return ResourceManager.GetString("RS_Leistung_zu_Nennleistung", resourceCulture);
            }
        }
        
        public static string RS_Leistung30Min {
            get {
                return ResourceManager.GetString("RS_Leistung30Min", resourceCulture);
            }
        }
        
        public static string RS_LeistungDesMPPTrackers {
            get {
                return ResourceManager.GetString("RS_LeistungDesMPPTrackers", resourceCulture);
            }
        }
        
        public static string RS_LeistungInW {
            get {
                return ResourceManager.GetString("RS_LeistungInW", resourceCulture);
            }
        }
        
        public static string RS_LeistungsbereichGroesser20PorzentDerNennleistung {
            get {
                return ResourceManager.GetString("RS_LeistungsbereichGroesser20PorzentDerNennleistung", resourceCulture);
            }
        }
        
        public static string RS_LeistungsbereichGroesser20PorzentDerNennleistungInProzent {
            get {
                return ResourceManager.GetString("RS_LeistungsbereichGroesser20PorzentDerNennleistungInProzent", resourceCulture);
            }
        }
        
        public static string RS_LeistungsbereichKleiner20PorzentDerNennleistung {
            get {
                return ResourceManager.GetString("RS_LeistungsbereichKleiner20PorzentDerNennleistung", resourceCulture);
            }
        }
        
        public static string RS_LeistungsbereichKleiner20PorzentDerNennleistungInProzent {
            get {
                return ResourceManager.GetString("RS_LeistungsbereichKleiner20PorzentDerNennleistungInProzent", resourceCulture);
            }
        }
        
        public static string RS_LeistungsoptimiererAuswahl {
            get {
                return ResourceManager.GetString("RS_LeistungsoptimiererAuswahl", resourceCulture);
            }
        }
        
        public static string RS_LeistungstoleranzNachOben {
            get {
                return ResourceManager.GetString("RS_LeistungstoleranzNachOben", resourceCulture);
            }
        }
        
        public static string RS_LeistungstoleranzNachUnten {
            get {
                return ResourceManager.GetString("RS_LeistungstoleranzNachUnten", resourceCulture);
            }
        }
        
        public static string RS_Leistungsverluste_durch_Mismatch {
            get {
                return ResourceManager.GetString("RS_Leistungsverluste_durch_Mismatch", resourceCulture);
            }
        }
        
        public static string RS_Leistungsverluste_in_Dioden {
            get {
                return ResourceManager.GetString("RS_Leistungsverluste_in_Dioden", resourceCulture);
            }
        }
        
        public static string RS_LeistungsverlustNach {
            get {
                return ResourceManager.GetString("RS_LeistungsverlustNach", resourceCulture);
            }
        }
        
        public static string RS_Leitungen {
            get {
                return ResourceManager.GetString("RS_Leitungen", resourceCulture);
            }
        }
        
        public static string RS_Leitungsschutzschalter {
            get {
                return ResourceManager.GetString("RS_Leitungsschutzschalter", resourceCulture);
            }
        }
        
        public static string RS_LeitungsschutzschalterÜberprüfen {
            get {
                return ResourceManager.GetString("RS_LeitungsschutzschalterÜberprüfen", resourceCulture);
            }
        }
        
        public static string RS_LeitungsverlustBeiSTC {
            get {
                return ResourceManager.GetString("RS_LeitungsverlustBeiSTC", resourceCulture);
            }
        }
        
        public static string RS_Leitungsverluste {
            get {
                return ResourceManager.GetString("RS_Leitungsverluste", resourceCulture);
            }
        }
        
        public static string RS_LetzteAenderung {
            get {
                return ResourceManager.GetString("RS_LetzteAenderung", resourceCulture);
            }
        }
        
        public static string RS_LetzteAktualisierung {
            get {
                return ResourceManager.GetString("RS_LetzteAktualisierung", resourceCulture);
            }
        }
        
        public static string RS_LetzteProjekte {
            get {
                return ResourceManager.GetString("RS_LetzteProjekte", resourceCulture);
            }
        }
        
        public static string RS_LeuchtstoffroehreDunklerRaumGeringeNutzung {
            get {
                return ResourceManager.GetString("RS_LeuchtstoffroehreDunklerRaumGeringeNutzung", resourceCulture);
            }
        }
        
        public static string RS_LeuchtstoffroehreDunklerRaumHaeufigeNutzung {
            get {
                return ResourceManager.GetString("RS_LeuchtstoffroehreDunklerRaumHaeufigeNutzung", resourceCulture);
            }
        }
        
        public static string RS_LeuchtstoffroehreDunklerRaumUeblicheNutzung {
            get {
                return ResourceManager.GetString("RS_LeuchtstoffroehreDunklerRaumUeblicheNutzung", resourceCulture);
            }
        }

        public static string RS_LeuchtstoffroehreHellerRaumGeringeNutzung {
            get {
                return ResourceManager.GetString("RS_LeuchtstoffroehreHellerRaumGeringeNutzung", resourceCulture);
            }
        }

        public static string RS_LeuchtstoffroehreHellerRaumHaeufigeNutzung {
            get {
                return ResourceManager.GetString("RS_LeuchtstoffroehreHellerRaumHaeufigeNutzung", resourceCulture);
            }
        }

        public static string RS_LeuchtstoffroehreHellerRaumUeblicheNutzung {
            get {
                return ResourceManager.GetString("RS_LeuchtstoffroehreHellerRaumUeblicheNutzung", resourceCulture);
            }
        }

        public static string RS_LeuchtstoffroehreNormalerRaumGeringeNutzung {
            get {
                return ResourceManager.GetString("RS_LeuchtstoffroehreNormalerRaumGeringeNutzung", resourceCulture);
            }
        }

        public static string RS_LeuchtstoffroehreNormalerRaumHaeufigeNutzung {
            get {
                return ResourceManager.GetString("RS_LeuchtstoffroehreNormalerRaumHaeufigeNutzung", resourceCulture);
            }
        }

        public static string RS_LeuchtstoffroehreNormalerRaumUeblicheNutzung {
            get {
                return ResourceManager.GetString("RS_LeuchtstoffroehreNormalerRaumUeblicheNutzung", resourceCulture);
            }
        }

        public static string RS_Licence_OSM {
            get {
                return ResourceManager.GetString("RS_Licence_OSM", resourceCulture);
            }
        }

        public static string RS_LicenseServerMsg_ContractIsNotValid {
            get {
                return ResourceManager.GetString("RS_LicenseServerMsg_ContractIsNotValid", resourceCulture);
            }
        }

        public static string RS_LicenseServerMsg_ContractIsValidButEnds {
            get {
                return ResourceManager.GetString("RS_LicenseServerMsg_ContractIsValidButEnds", resourceCulture);
            }
        }

        public static string RS_LicenseServerMsg_LicenseHardwareChanged {
            get {
                return ResourceManager.GetString("RS_LicenseServerMsg_LicenseHardwareChanged", resourceCulture);
            }
        }

        public static string RS_LicenseServerMsg_LicenseIsLocked {
            get {
                return ResourceManager.GetString("RS_LicenseServerMsg_LicenseIsLocked", resourceCulture);
            }
        }

        public static string RS_LicenseServerMsg_LicenseNotFound {
            get {
                return ResourceManager.GetString("RS_LicenseServerMsg_LicenseNotFound", resourceCulture);
            }
        }

        public static string RS_LicenseServerMsg_Success {
            get {
                return ResourceManager.GetString("RS_LicenseServerMsg_Success", resourceCulture);
            }
        }

        public static string RS_LicenseServerMsg_Undefined {
            get {
                return ResourceManager.GetString("RS_LicenseServerMsg_Undefined", resourceCulture);
            }
        }

        public static string RS_Licht {
            get {
                return ResourceManager.GetString("RS_Licht", resourceCulture);
            }
        }

        public static string RS_Lieferbar {
            get {
                return ResourceManager.GetString("RS_Lieferbar", resourceCulture);
            }
        }

        public static string RS_Linear {
            get {
                return ResourceManager.GetString("RS_Linear", resourceCulture);
            }
        }

        public static string RS_LineareAbschreibung {
            get {
                return ResourceManager.GetString("RS_LineareAbschreibung", resourceCulture);
            }
        }

        public static string RS_Link {
            get {
                return ResourceManager.GetString("RS_Link", resourceCulture);
            }
        }

        public static string RS_Links {
            get {
                return ResourceManager.GetString("RS_Links", resourceCulture);
            }
        }

        public static string RS_LinksDrehen {
            get {
                return ResourceManager.GetString("RS_LinksDrehen", resourceCulture);
            }
        }

        public static string RS_LinksRotieren {
            get {
                return ResourceManager.GetString("RS_LinksRotieren", resourceCulture);
            }
        }

        public static string RS_Listentrennzeichen {
            get {
                return ResourceManager.GetString("RS_Listentrennzeichen", resourceCulture);
            }
        }

        public static string RS_Liter {
            get {
                return ResourceManager.GetString("RS_Liter", resourceCulture);
            }
        }

        public static string RS_LithiumEisenPhosphat {
            get {
                return ResourceManager.GetString("RS_LithiumEisenPhosphat", resourceCulture);
            }
        }

        public static string RS_Lithiumionen {
            get {
                return ResourceManager.GetString("RS_Lithiumionen", resourceCulture);
            }
        }

        public static string RS_LithiumNickelCobaltOxid {
            get {
                return ResourceManager.GetString("RS_LithiumNickelCobaltOxid", resourceCulture);
            }
        }

        public static string RS_LithiumNickelCobaltOxid_T {
            get {
                return ResourceManager.GetString("RS_LithiumNickelCobaltOxid_T", resourceCulture);
            }
        }

        public static string RS_LithiumNickelManganCobaltOxid {
            get {
                return ResourceManager.GetString("RS_LithiumNickelManganCobaltOxid", resourceCulture);
            }
        }

        public static string RS_LithiumNickelOxid {
            get {
                return ResourceManager.GetString("RS_LithiumNickelOxid", resourceCulture);
            }
        }

        public static string RS_LithiumTitanat {
            get {
                return ResourceManager.GetString("RS_LithiumTitanat", resourceCulture);
            }
        }

        public static string RS_Lizenz {
            get {
                return ResourceManager.GetString("RS_Lizenz", resourceCulture);
            }
        }

        public static string RS_Lizenzvertrag {
            get {
                return ResourceManager.GetString("RS_Lizenzvertrag", resourceCulture);
            }
        }

        public static string RS_LizenzvertragPdf {
            get {
                return ResourceManager.GetString("RS_LizenzvertragPdf", resourceCulture);
            }
        }

        public static string RS_LM_MitServer {
            get {
                return ResourceManager.GetString("RS_LM_MitServer", resourceCulture);
            }
        }

        public static string RS_LM_Netzwerkversion {
            get {
                return ResourceManager.GetString("RS_LM_Netzwerkversion", resourceCulture);
            }
        }

        public static string RS_LM_RegVollversion {
            get {
                return ResourceManager.GetString("RS_LM_RegVollversion", resourceCulture);
            }
        }

        public static string RS_LM_Testversion {
            get {
                return ResourceManager.GetString("RS_LM_Testversion", resourceCulture);
            }
        }

        public static string RS_LM_WartungEndet {
            get {
                return ResourceManager.GetString("RS_LM_WartungEndet", resourceCulture);
            }
        }

        public static string RS_Loeschen {
            get {
                return ResourceManager.GetString("RS_Loeschen", resourceCulture);
            }
        }

        public static string RS_LogDateiAnhaengen {
            get {
                return ResourceManager.GetString("RS_LogDateiAnhaengen", resourceCulture);
            }
        }

        public static string RS_LogDateiAnzeigen {
            get {
                return ResourceManager.GetString("RS_LogDateiAnzeigen", resourceCulture);
            }
        }

        public static string RS_LogVerzeichnisAnzeigen {
            get {
                return ResourceManager.GetString("RS_LogVerzeichnisAnzeigen", resourceCulture);
            }
        }

        public static string RS_LookupAddressToCoordinate {
            get {
                return ResourceManager.GetString("RS_LookupAddressToCoordinate", resourceCulture);
            }
        }

        public static string RS_LP_hoherNachtanteil {
            get {
                return ResourceManager.GetString("RS_LP_hoherNachtanteil", resourceCulture);
            }
        }

        public static string RS_LP_mitHohemSommeranteil {
            get {
                return ResourceManager.GetString("RS_LP_mitHohemSommeranteil", resourceCulture);
            }
        }

        public static string RS_LP_mitHohemVormittagsanteil {
            get {
                return ResourceManager.GetString("RS_LP_mitHohemVormittagsanteil", resourceCulture);
            }
        }

        public static string RS_LP_mitNiedrigemNachtanteil {
            get {
                return ResourceManager.GetString("RS_LP_mitNiedrigemNachtanteil", resourceCulture);
            }
        }

        public static string RS_LP_mitNiedrigemSommeranteil {
            get {
                return ResourceManager.GetString("RS_LP_mitNiedrigemSommeranteil", resourceCulture);
            }
        }

        public static string RS_LP_mitNiedrigemVormittagsanteil {
            get {
                return ResourceManager.GetString("RS_LP_mitNiedrigemVormittagsanteil", resourceCulture);
            }
        }

        public static string RS_Maerz {
            get {
                return ResourceManager.GetString("RS_Maerz", resourceCulture);
            }
        }

        public static string RS_Mai {
            get {
                return ResourceManager.GetString("RS_Mai", resourceCulture);
            }
        }

        public static string RS_Mai_FullMonthname {
            get {
                return ResourceManager.GetString("RS_Mai_FullMonthname", resourceCulture);
            }
        }

        public static string RS_Mail {
            get {
                return ResourceManager.GetString("RS_Mail", resourceCulture);
            }
        }

        public static string RS_MantisMail_FehlerberichterfolgreichVersandt {
            get {
                return ResourceManager.GetString("RS_MantisMail_FehlerberichterfolgreichVersandt", resourceCulture);
            }
        }

        public static string RS_MapUnavailable {
            get {
                return ResourceManager.GetString("RS_MapUnavailable", resourceCulture);
            }
        }

        public static string RS_Mar {
            get {
                return ResourceManager.GetString("RS_Mar", resourceCulture);
            }
        }

        public static string RS_MarkierteBenutzerIDExportieren {
            get {
                return ResourceManager.GetString("RS_MarkierteBenutzerIDExportieren", resourceCulture);
            }
        }

        public static string RS_MarkierteBenutzerIDLoeschen {
            get {
                return ResourceManager.GetString("RS_MarkierteBenutzerIDLoeschen", resourceCulture);
            }
        }

        public static string RS_Material {
            get {
                return ResourceManager.GetString("RS_Material", resourceCulture);
            }
        }

        public static string RS_Max_AC_Strom {
            get {
                return ResourceManager.GetString("RS_Max_AC_Strom", resourceCulture);
            }
        }

        public static string RS_Max_AC_StromInA {
            get {
                return ResourceManager.GetString("RS_Max_AC_StromInA", resourceCulture);
            }
        }

        public static string RS_MaxACLeistung {
            get {
                return ResourceManager.GetString("RS_MaxACLeistung", resourceCulture);
            }
        }

        public static string RS_MaxACLeistungInKva {
            get {
                return ResourceManager.GetString("RS_MaxACLeistungInKva", resourceCulture);
            }
        }

        public static string RS_MaxAnzahlEingaengeAmTracker {
            get {
                return ResourceManager.GetString("RS_MaxAnzahlEingaengeAmTracker", resourceCulture);
            }
        }

        public static string RS_MaxAusgangsspannung {
            get {
                return ResourceManager.GetString("RS_MaxAusgangsspannung", resourceCulture);
            }
        }

        public static string RS_MaxAusgangsspannungInV {
            get {
                return ResourceManager.GetString("RS_MaxAusgangsspannungInV", resourceCulture);
            }
        }

        public static string RS_MaxAusgangsstrom {
            get {
                return ResourceManager.GetString("RS_MaxAusgangsstrom", resourceCulture);
            }
        }

        public static string RS_MaxAusgangsstromInA {
            get {
                return ResourceManager.GetString("RS_MaxAusgangsstromInA", resourceCulture);
            }
        }

        public static string RS_MaxBatterieladestrom {
            get {
                return ResourceManager.GetString("RS_MaxBatterieladestrom", resourceCulture);
            }
        }

        public static string RS_MaxBatterieladestromInA {
            get {
                return ResourceManager.GetString("RS_MaxBatterieladestromInA", resourceCulture);
            }
        }

        public static string RS_MaxBatteriespannung {
            get {
                return ResourceManager.GetString("RS_MaxBatteriespannung", resourceCulture);
            }
        }

        public static string RS_MaxBatteriespannungInV {
            get {
                return ResourceManager.GetString("RS_MaxBatteriespannungInV", resourceCulture);
            }
        }

        public static string RS_MaxDCLeistung {
            get {
                return ResourceManager.GetString("RS_MaxDCLeistung", resourceCulture);
            }
        }

        public static string RS_MaxDCLeistungInKw {
            get {
                return ResourceManager.GetString("RS_MaxDCLeistungInKw", resourceCulture);
            }
        }

        public static string RS_MaxEingangsleistung {
            get {
                return ResourceManager.GetString("RS_MaxEingangsleistung", resourceCulture);
            }
        }

        public static string RS_MaxEingangsleistungMPPTrackerTyp1InKw {
            get {
                return ResourceManager.GetString("RS_MaxEingangsleistungMPPTrackerTyp1InKw", resourceCulture);
            }
        }

        public static string RS_MaxEingangsleistungMPPTrackerTyp2InKw {
            get {
                return ResourceManager.GetString("RS_MaxEingangsleistungMPPTrackerTyp2InKw", resourceCulture);
            }
        }

        public static string RS_MaxEingangsleistungMPPTrackerTyp3InKw {
            get {
                return ResourceManager.GetString("RS_MaxEingangsleistungMPPTrackerTyp3InKw", resourceCulture);
            }
        }

        public static string RS_MaxEingangsLeistungProMppTrackerInKw {
            get {
                return ResourceManager.GetString("RS_MaxEingangsLeistungProMppTrackerInKw", resourceCulture);
            }
        }

        public static string RS_MaxEingangsspannung {
            get {
                return ResourceManager.GetString("RS_MaxEingangsspannung", resourceCulture);
            }
        }

        public static string RS_MaxEingangsspannungInV {
            get {
                return ResourceManager.GetString("RS_MaxEingangsspannungInV", resourceCulture);
            }
        }

        public static string RS_MaxEingangsstrom {
            get {
                return ResourceManager.GetString("RS_MaxEingangsstrom", resourceCulture);
            }
        }

        public static string RS_MaxEingangsstromInA {
            get {
                return ResourceManager.GetString("RS_MaxEingangsstromInA", resourceCulture);
            }
        }

        public static string RS_MaxEingangsstromMPPTrackerTyp1InA {
            get {
                return ResourceManager.GetString("RS_MaxEingangsstromMPPTrackerTyp1InA", resourceCulture);
            }
        }

        public static string RS_MaxEingangsstromMPPTrackerTyp2InA {
            get {
                return ResourceManager.GetString("RS_MaxEingangsstromMPPTrackerTyp2InA", resourceCulture);
            }
        }

        public static string RS_MaxEingangsstromMPPTrackerTyp3InA {
            get {
                return ResourceManager.GetString("RS_MaxEingangsstromMPPTrackerTyp3InA", resourceCulture);
            }
        }

        public static string RS_MaxEingangsstromProMppTrackerInA {
            get {
                return ResourceManager.GetString("RS_MaxEingangsstromProMppTrackerInA", resourceCulture);
            }
        }

        public static string RS_MaxEntladeL_ÜberNennleistung {
            get {
                return ResourceManager.GetString("RS_MaxEntladeL_ÜberNennleistung", resourceCulture);
            }
        }

        public static string RS_MaxGesamtverlustBeiSTC {
            get {
                return ResourceManager.GetString("RS_MaxGesamtverlustBeiSTC", resourceCulture);
            }
        }

        public static string rs_maximal_10_Kurven {
            get {
                return ResourceManager.GetString("rs_maximal_10_Kurven", resourceCulture);
            }
        }

        public static string RS_Maximal_zulässige_Spannung_des_Poweroptimizers_von__0__V_überschritten {
            get {
                return ResourceManager.GetString("RS_Maximal_zulässige_Spannung_des_Poweroptimizers_von__0__V_überschritten", resourceCulture);
            }
        }

        public static string RS_Maximal_zulässiger_Strom_des_Poweroptimizers_von__0__A_überschritten {
            get {
                return ResourceManager.GetString("RS_Maximal_zulässiger_Strom_des_Poweroptimizers_von__0__A_überschritten", resourceCulture);
            }
        }

        public static string RS_Maximale_Anzahl_Module_pro_Strang_von__0__überschritten {
            get {
                return ResourceManager.GetString("RS_Maximale_Anzahl_Module_pro_Strang_von__0__überschritten", resourceCulture);
            }
        }

        public static string RS_Maximale_Anzahl_Poweroptimizer_pro_Strang_von__0__überschritten {
            get {
                return ResourceManager.GetString("RS_Maximale_Anzahl_Poweroptimizer_pro_Strang_von__0__überschritten", resourceCulture);
            }
        }

        public static string RS_Maximale_Leistung_des_Poweroptimizers_von__0__W_überschritten {
            get {
                return ResourceManager.GetString("RS_Maximale_Leistung_des_Poweroptimizers_von__0__W_überschritten", resourceCulture);
            }
        }

        public static string RS_MaximaleAnzahlCluster {
            get {
                return ResourceManager.GetString("RS_MaximaleAnzahlCluster", resourceCulture);
            }
        }

        public static string RS_MaximaleAnzahlEinphasig {
            get {
                return ResourceManager.GetString("RS_MaximaleAnzahlEinphasig", resourceCulture);
            }
        }

        public static string RS_MaximaleAnzahlZweiphasig {
            get {
                return ResourceManager.GetString("RS_MaximaleAnzahlZweiphasig", resourceCulture);
            }
        }

        public static string RS_MaximaleLeistung {
            get {
                return ResourceManager.GetString("RS_MaximaleLeistung", resourceCulture);
            }
        }
    }
}
