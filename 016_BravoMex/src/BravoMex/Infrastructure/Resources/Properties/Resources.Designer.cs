namespace BravoMex.Infrastructure.Resources.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BravoMex.Infrastructure.Resources.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string AutosaveSicherungen {
            get {
                return ResourceManager.GetString("AutosaveSicherungen", resourceCulture);
            }
        }

        public static string BeiEinzelsystemenKannNurEinLastabwurfDefiniertWerden {
            get {
                return ResourceManager.GetString("BeiEinzelsystemenKannNurEinLastabwurfDefiniertWerden", resourceCulture);
            }
        }

        public static string DBBatterieInvPresenter_Intialize_Ausgangsgrößen {
            get {
                return ResourceManager.GetString("DBBatterieInvPresenter_Intialize_Ausgangsgrößen", resourceCulture);
            }
        }

        public static string DBBatterieInvPresenter_Intialize_Batteriedaten {
            get {
                return ResourceManager.GetString("DBBatterieInvPresenter_Intialize_Batteriedaten", resourceCulture);
            }
        }

        public static string DBBatterieInvPresenter_Intialize_Eingangsgrößen {
            get {
                return ResourceManager.GetString("DBBatterieInvPresenter_Intialize_Eingangsgrößen", resourceCulture);
            }
        }

        public static string DerDatenbestandDerOfflineDatenbankenIstImVergleichZuDenOnlineDatenbankenNichtAktuell {
            get {
                return ResourceManager.GetString("DerDatenbestandDerOfflineDatenbankenIstImVergleichZuDenOnlineDatenbankenNichtAkt" +
                        "uell", resourceCulture);
            }
        }

        public static string DerWechselrichterHatKeinenPassendenAuslegungsbereich {
            get {
                return ResourceManager.GetString("DerWechselrichterHatKeinenPassendenAuslegungsbereich", resourceCulture);
            }
        }

        public static string DieDateiIstSchreibgeschuetztBitteWaehlenSieEinenAnderenSpeicherort {
            get {
                return ResourceManager.GetString("DieDateiIstSchreibgeschuetztBitteWaehlenSieEinenAnderenSpeicherort", resourceCulture);
            }
        }

        public static string ErmittelnSieDieWechselrichterkonfigurationenDurchKlickenAufSucheStarten {
            get {
                return ResourceManager.GetString("ErmittelnSieDieWechselrichterkonfigurationenDurchKlickenAufSucheStarten", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap Image_SystemTypeOffGrid {
            get {
                object obj = ResourceManager.GetObject("Image_SystemTypeOffGrid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Image_SystemTypeOffGridGenerator {
            get {
                object obj = ResourceManager.GetObject("Image_SystemTypeOffGridGenerator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Image_SystemTypeOnGrid {
            get {
                object obj = ResourceManager.GetObject("Image_SystemTypeOnGrid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Image_SystemTypeOnGridBatteriesystem {
            get {
                object obj = ResourceManager.GetObject("Image_SystemTypeOnGridBatteriesystem", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Image_SystemTypeOnGridBatteriesystemElektroauto {
            get {
                object obj = ResourceManager.GetObject("Image_SystemTypeOnGridBatteriesystemElektroauto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Image_SystemTypeOnGridElektroauto {
            get {
                object obj = ResourceManager.GetObject("Image_SystemTypeOnGridElektroauto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Image_SystemTypeOnGridNurVerbraucher {
            get {
                object obj = ResourceManager.GetObject("Image_SystemTypeOnGridNurVerbraucher", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Image_SystemTypeOnGridWithThermal {
            get {
                object obj = ResourceManager.GetObject("Image_SystemTypeOnGridWithThermal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Kopieren {
            get {
                object obj = ResourceManager.GetObject("Kopieren", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string MailGenericTemplate {
            get {
                return ResourceManager.GetString("MailGenericTemplate", resourceCulture);
            }
        }

        public static string MaxLeerlaufSpannungUeberschritten {
            get {
                return ResourceManager.GetString("MaxLeerlaufSpannungUeberschritten", resourceCulture);
            }
        }

        public static string MaxMPPSpannungUeberschritten {
            get {
                return ResourceManager.GetString("MaxMPPSpannungUeberschritten", resourceCulture);
            }
        }

        public static string MinMPPSpannungUnterschritten {
            get {
                return ResourceManager.GetString("MinMPPSpannungUnterschritten", resourceCulture);
            }
        }

        public static string Netz3PhasigBattWrNicht3Phasig {
            get {
                return ResourceManager.GetString("Netz3PhasigBattWrNicht3Phasig", resourceCulture);
            }
        }

        public static string PS_Einstrahlung_LL_inW_qm {
            get {
                return ResourceManager.GetString("PS_Einstrahlung_LL_inW_qm", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap PVSOLLogo {
            get {
                object obj = ResourceManager.GetObject("PVSOLLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PVSOLpremiumLogo {
            get {
                object obj = ResourceManager.GetObject("PVSOLpremiumLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string ReportWriter_ErgebnisseFuerUebersicht_kg_Jahr {
            get {
                return ResourceManager.GetString("ReportWriter_ErgebnisseFuerUebersicht_kg_Jahr", resourceCulture);
            }
        }

        public static string RS__Bitte_nutzen_Sie_den_ZalbeRa_Site_Designer_für_die_Überprüfung_ {
            get {
                return ResourceManager.GetString("RS__Bitte_nutzen_Sie_den_ZalbeRa_Site_Designer_für_die_Überprüfung_", resourceCulture);
            }
        }

        public static string RS__kein_Optimizer {
            get {
                return ResourceManager.GetString("RS__kein_Optimizer", resourceCulture);
            }
        }

        public static string RS__Stränge_mit_gleicher_Nummer_in_Reihe_schalten {
            get {
                return ResourceManager.GetString("RS__Stränge_mit_gleicher_Nummer_in_Reihe_schalten", resourceCulture);
            }
        }

        public static string RS__Umin_pro_Strang {
            get {
                return ResourceManager.GetString("RS__Umin_pro_Strang", resourceCulture);
            }
        }

        public static string rs_1_achsig_Nord_Süd {
            get {
                return ResourceManager.GetString("rs_1_achsig_Nord_Süd", resourceCulture);
            }
        }

        public static string rs_1_achsig_Ost_West {
            get {
                return ResourceManager.GetString("rs_1_achsig_Ost_West", resourceCulture);
            }
        }

        public static string rs_1_achsig_vertikale_Drehachse {
            get {
                return ResourceManager.GetString("rs_1_achsig_vertikale_Drehachse", resourceCulture);
            }
        }

        public static string RS_1_Tarifzeit {
            get {
                return ResourceManager.GetString("RS_1_Tarifzeit", resourceCulture);
            }
        }

        public static string RS_10_Wohneinheiten_Klimazone1 {
            get {
                return ResourceManager.GetString("RS_10_Wohneinheiten_Klimazone1", resourceCulture);
            }
        }

        public static string RS_10_Wohneinheiten_Klimazone10 {
            get {
                return ResourceManager.GetString("RS_10_Wohneinheiten_Klimazone10", resourceCulture);
            }
        }

        public static string RS_10_Wohneinheiten_Klimazone11 {
            get {
                return ResourceManager.GetString("RS_10_Wohneinheiten_Klimazone11", resourceCulture);
            }
        }

        public static string RS_10_Wohneinheiten_Klimazone12 {
            get {
                return ResourceManager.GetString("RS_10_Wohneinheiten_Klimazone12", resourceCulture);
            }
        }

        public static string RS_10_Wohneinheiten_Klimazone13 {
            get {
                return ResourceManager.GetString("RS_10_Wohneinheiten_Klimazone13", resourceCulture);
            }
        }

        public static string RS_10_Wohneinheiten_Klimazone14 {
            get {
                return ResourceManager.GetString("RS_10_Wohneinheiten_Klimazone14", resourceCulture);
            }
        }

        public static string RS_10_Wohneinheiten_Klimazone15 {
            get {
                return ResourceManager.GetString("RS_10_Wohneinheiten_Klimazone15", resourceCulture);
            }
        }

        public static string RS_10_Wohneinheiten_Klimazone2 {
            get {
                return ResourceManager.GetString("RS_10_Wohneinheiten_Klimazone2", resourceCulture);
            }
        }

        public static string RS_10_Wohneinheiten_Klimazone3 {
            get {
                return ResourceManager.GetString("RS_10_Wohneinheiten_Klimazone3", resourceCulture);
            }
        }

        public static string RS_10_Wohneinheiten_Klimazone4 {
            get {
                return ResourceManager.GetString("RS_10_Wohneinheiten_Klimazone4", resourceCulture);
            }
        }

        public static string RS_10_Wohneinheiten_Klimazone5 {
            get {
                return ResourceManager.GetString("RS_10_Wohneinheiten_Klimazone5", resourceCulture);
            }
        }

        public static string RS_10_Wohneinheiten_Klimazone6 {
            get {
                return ResourceManager.GetString("RS_10_Wohneinheiten_Klimazone6", resourceCulture);
            }
        }

        public static string RS_10_Wohneinheiten_Klimazone7 {
            get {
                return ResourceManager.GetString("RS_10_Wohneinheiten_Klimazone7", resourceCulture);
            }
        }

        public static string RS_10_Wohneinheiten_Klimazone8 {
            get {
                return ResourceManager.GetString("RS_10_Wohneinheiten_Klimazone8", resourceCulture);
            }
        }

        public static string RS_10_Wohneinheiten_Klimazone9 {
            get {
                return ResourceManager.GetString("RS_10_Wohneinheiten_Klimazone9", resourceCulture);
            }
        }

        public static string rs_100_km {
            get {
                return ResourceManager.GetString("rs_100_km", resourceCulture);
            }
        }

        public static string RS_1hSchnellereSimulation {
            get {
                return ResourceManager.GetString("RS_1hSchnellereSimulation", resourceCulture);
            }
        }

        public static string RS_1minGenauereSimulation {
            get {
                return ResourceManager.GetString("RS_1minGenauereSimulation", resourceCulture);
            }
        }

        public static string RS_1Personenhaushalt {
            get {
                return ResourceManager.GetString("RS_1Personenhaushalt", resourceCulture);
            }
        }

        public static string RS_1Phasig {
            get {
                return ResourceManager.GetString("RS_1Phasig", resourceCulture);
            }
        }

        public static string rs_2_achsig {
            get {
                return ResourceManager.GetString("rs_2_achsig", resourceCulture);
            }
        }

        public static string rs_2_unterschiedlichen_Einheiten {
            get {
                return ResourceManager.GetString("rs_2_unterschiedlichen_Einheiten", resourceCulture);
            }
        }

        public static string RS_2D_Planung {
            get {
                return ResourceManager.GetString("RS_2D_Planung", resourceCulture);
            }
        }

        public static string RS_2Personenhaushalt {
            get {
                return ResourceManager.GetString("RS_2Personenhaushalt", resourceCulture);
            }
        }

        public static string RS_2PersonenMit2Kindern {
            get {
                return ResourceManager.GetString("RS_2PersonenMit2Kindern", resourceCulture);
            }
        }

        public static string RS_2PersonenMitEinemKind {
            get {
                return ResourceManager.GetString("RS_2PersonenMitEinemKind", resourceCulture);
            }
        }

        public static string RS_3D_Planung {
            get {
                return ResourceManager.GetString("RS_3D_Planung", resourceCulture);
            }
        }

        public static string RS_3D_Visualisierung {
            get {
                return ResourceManager.GetString("RS_3D_Visualisierung", resourceCulture);
            }
        }

        public static string RS_3DPlanungVerwenden {
            get {
                return ResourceManager.GetString("RS_3DPlanungVerwenden", resourceCulture);
            }
        }

        public static string RS_3Phasig {
            get {
                return ResourceManager.GetString("RS_3Phasig", resourceCulture);
            }
        }

        public static string RS_4_Personen_Klimazone1 {
            get {
                return ResourceManager.GetString("RS_4_Personen_Klimazone1", resourceCulture);
            }
        }

        public static string RS_4_Personen_Klimazone10 {
            get {
                return ResourceManager.GetString("RS_4_Personen_Klimazone10", resourceCulture);
            }
        }

        public static string RS_4_Personen_Klimazone11 {
            get {
                return ResourceManager.GetString("RS_4_Personen_Klimazone11", resourceCulture);
            }
        }

        public static string RS_4_Personen_Klimazone12 {
            get {
                return ResourceManager.GetString("RS_4_Personen_Klimazone12", resourceCulture);
            }
        }

        public static string RS_4_Personen_Klimazone13 {
            get {
                return ResourceManager.GetString("RS_4_Personen_Klimazone13", resourceCulture);
            }
        }

        public static string RS_4_Personen_Klimazone14 {
            get {
                return ResourceManager.GetString("RS_4_Personen_Klimazone14", resourceCulture);
            }
        }

        public static string RS_4_Personen_Klimazone15 {
            get {
                return ResourceManager.GetString("RS_4_Personen_Klimazone15", resourceCulture);
            }
        }

        public static string RS_4_Personen_Klimazone2 {
            get {
                return ResourceManager.GetString("RS_4_Personen_Klimazone2", resourceCulture);
            }
        }

        public static string RS_4_Personen_Klimazone3 {
            get {
                return ResourceManager.GetString("RS_4_Personen_Klimazone3", resourceCulture);
            }
        }

        public static string RS_4_Personen_Klimazone4 {
            get {
                return ResourceManager.GetString("RS_4_Personen_Klimazone4", resourceCulture);
            }
        }

        public static string RS_4_Personen_Klimazone5 {
            get {
                return ResourceManager.GetString("RS_4_Personen_Klimazone5", resourceCulture);
            }
        }

        public static string RS_4_Personen_Klimazone6 {
            get {
                return ResourceManager.GetString("RS_4_Personen_Klimazone6", resourceCulture);
            }
        }

        public static string RS_4_Personen_Klimazone7 {
            get {
                return ResourceManager.GetString("RS_4_Personen_Klimazone7", resourceCulture);
            }
        }

        public static string RS_4_Personen_Klimazone8 {
            get {
                return ResourceManager.GetString("RS_4_Personen_Klimazone8", resourceCulture);
            }
        }

        public static string RS_4_Personen_Klimazone9 {
            get {
                return ResourceManager.GetString("RS_4_Personen_Klimazone9", resourceCulture);
            }
        }

        public static string rs_Ab__Energie_in_kWh {
            get {
                return ResourceManager.GetString("rs_Ab__Energie_in_kWh", resourceCulture);
            }
        }

        public static string RS_Ab_Energie_in_kWh_Jahr {
            get {
                return ResourceManager.GetString("RS_Ab_Energie_in_kWh_Jahr", resourceCulture);
            }
        }

        public static string RS_Ab_Energie_in_kWh_Monat {
            get {
                return ResourceManager.GetString("RS_Ab_Energie_in_kWh_Monat", resourceCulture);
            }
        }

        public static string RS_Ab_LeistungInKW {
            get {
                return ResourceManager.GetString("RS_Ab_LeistungInKW", resourceCulture);
            }
        }

        public static string RS_Abbildung {
            get {
                return ResourceManager.GetString("RS_Abbildung", resourceCulture);
            }
        }

        public static string RS_AbbildungDeckungDesGesamtverbrauchs {
            get {
                return ResourceManager.GetString("RS_AbbildungDeckungDesGesamtverbrauchs", resourceCulture);
            }
        }

        public static string RS_AbbildungDeckungDesVerbrauchs {
            get {
                return ResourceManager.GetString("RS_AbbildungDeckungDesVerbrauchs", resourceCulture);
            }
        }

        public static string RS_AbbildungErtragsprognose {
            get {
                return ResourceManager.GetString("RS_AbbildungErtragsprognose", resourceCulture);
            }
        }

        public static string RS_AbbildungNutzungderPvEnergie {
            get {
                return ResourceManager.GetString("RS_AbbildungNutzungderPvEnergie", resourceCulture);
            }
        }

        public static string RS_Abbildungstext {
            get {
                return ResourceManager.GetString("RS_Abbildungstext", resourceCulture);
            }
        }

        public static string RS_Abbildungstext3D {
            get {
                return ResourceManager.GetString("RS_Abbildungstext3D", resourceCulture);
            }
        }

        public static string RS_AbbildungThermischesSystem {
            get {
                return ResourceManager.GetString("RS_AbbildungThermischesSystem", resourceCulture);
            }
        }

        public static string RS_Abbrechen {
            get {
                return ResourceManager.GetString("RS_Abbrechen", resourceCulture);
            }
        }

        public static string RS_AbEigenverbrauchsanteilInProzent {
            get {
                return ResourceManager.GetString("RS_AbEigenverbrauchsanteilInProzent", resourceCulture);
            }
        }

        public static string RS_Abendgaststätten {
            get {
                return ResourceManager.GetString("RS_Abendgaststätten", resourceCulture);
            }
        }

        public static string RS_Abgabe {
            get {
                return ResourceManager.GetString("RS_Abgabe", resourceCulture);
            }
        }

        public static string RS_AbgegebeneEnergie {
            get {
                return ResourceManager.GetString("RS_AbgegebeneEnergie", resourceCulture);
            }
        }

        public static string RS_AbLeistung {
            get {
                return ResourceManager.GetString("RS_AbLeistung", resourceCulture);
            }
        }

        public static string RS_Abmessungen {
            get {
                return ResourceManager.GetString("RS_Abmessungen", resourceCulture);
            }
        }

        public static string RS_AbregelungAmEinspeisepunkt {
            get {
                return ResourceManager.GetString("RS_AbregelungAmEinspeisepunkt", resourceCulture);
            }
        }

        public static string RS_AbregelungAmWr {
            get {
                return ResourceManager.GetString("RS_AbregelungAmWr", resourceCulture);
            }
        }

        public static string RS_Abregelungsbereich {
            get {
                return ResourceManager.GetString("RS_Abregelungsbereich", resourceCulture);
            }
        }

        public static string RS_AbschattungNichtVorhanden {
            get {
                return ResourceManager.GetString("RS_AbschattungNichtVorhanden", resourceCulture);
            }
        }

        public static string RS_AbschattungsSimulationUebersprungen {
            get {
                return ResourceManager.GetString("RS_AbschattungsSimulationUebersprungen", resourceCulture);
            }
        }

        public static string RS_AbschattungswerteFehlerhaft {
            get {
                return ResourceManager.GetString("RS_AbschattungswerteFehlerhaft", resourceCulture);
            }
        }

        public static string RS_Abschreibungen {
            get {
                return ResourceManager.GetString("RS_Abschreibungen", resourceCulture);
            }
        }

        public static string RS_Abschreibungsdauer {
            get {
                return ResourceManager.GetString("RS_Abschreibungsdauer", resourceCulture);
            }
        }

        public static string RS_Abschreibungsrate {
            get {
                return ResourceManager.GetString("RS_Abschreibungsrate", resourceCulture);
            }
        }

        public static string RS_AbSofortVerwendetPVSOLOnlineDatenbanken {
            get {
                return ResourceManager.GetString("RS_AbSofortVerwendetPVSOLOnlineDatenbanken", resourceCulture);
            }
        }

        public static string RS_Absolut_inKW {
            get {
                return ResourceManager.GetString("RS_Absolut_inKW", resourceCulture);
            }
        }

        public static string RS_AbsolutesMaximumDesDimensionierungsfaktors {
            get {
                return ResourceManager.GetString("RS_AbsolutesMaximumDesDimensionierungsfaktors", resourceCulture);
            }
        }

        public static string RS_AbsolutesMinimumDesDimensionierungsfaktors {
            get {
                return ResourceManager.GetString("RS_AbsolutesMinimumDesDimensionierungsfaktors", resourceCulture);
            }
        }

        public static string RS_Absorptionskoeffizient {
            get {
                return ResourceManager.GetString("RS_Absorptionskoeffizient", resourceCulture);
            }
        }

        public static string RS_Absorptionskoeffizient_Prozent {
            get {
                return ResourceManager.GetString("RS_Absorptionskoeffizient_Prozent", resourceCulture);
            }
        }

        public static string RS_Abweichung_vom_Standardspektrum {
            get {
                return ResourceManager.GetString("RS_Abweichung_vom_Standardspektrum", resourceCulture);
            }
        }

        public static string RS_AC_DauerleistungBei25Grad {
            get {
                return ResourceManager.GetString("RS_AC_DauerleistungBei25Grad", resourceCulture);
            }
        }

        public static string RS_AC_DauerleistungBei25GradInW {
            get {
                return ResourceManager.GetString("RS_AC_DauerleistungBei25GradInW", resourceCulture);
            }
        }

        public static string RS_AC_LeistungFuer30MinBei25Grad {
            get {
                return ResourceManager.GetString("RS_AC_LeistungFuer30MinBei25Grad", resourceCulture);
            }
        }

        public static string RS_AC_LeistungFuer30MinBei25GradInW {
            get {
                return ResourceManager.GetString("RS_AC_LeistungFuer30MinBei25GradInW", resourceCulture);
            }
        }

        public static string RS_AC_LeistungFuer60MinBei25Grad {
            get {
                return ResourceManager.GetString("RS_AC_LeistungFuer60MinBei25Grad", resourceCulture);
            }
        }

        public static string RS_AC_LeistungFuer60MinBei25GradInW {
            get {
                return ResourceManager.GetString("RS_AC_LeistungFuer60MinBei25GradInW", resourceCulture);
            }
        }

        public static string RS_AC_Nennleistung {
            get {
                return ResourceManager.GetString("RS_AC_Nennleistung", resourceCulture);
            }
        }

        public static string RS_AC_NennleistungInKva {
            get {
                return ResourceManager.GetString("RS_AC_NennleistungInKva", resourceCulture);
            }
        }

        public static string RS_AC_NennleistungInKw {
            get {
                return ResourceManager.GetString("RS_AC_NennleistungInKw", resourceCulture);
            }
        }

        public static string RS_AC_Nennspannung {
            get {
                return ResourceManager.GetString("RS_AC_Nennspannung", resourceCulture);
            }
        }

        public static string RS_AC_NennspannungInV {
            get {
                return ResourceManager.GetString("RS_AC_NennspannungInV", resourceCulture);
            }
        }

        public static string RS_AC_Nennstrom {
            get {
                return ResourceManager.GetString("RS_AC_Nennstrom", resourceCulture);
            }
        }

        public static string RS_AC_NennstromInA {
            get {
                return ResourceManager.GetString("RS_AC_NennstromInA", resourceCulture);
            }
        }

        public static string RS_AC_Netz {
            get {
                return ResourceManager.GetString("RS_AC_Netz", resourceCulture);
            }
        }

        public static string RS_AC_Spitzenleistung {
            get {
                return ResourceManager.GetString("RS_AC_Spitzenleistung", resourceCulture);
            }
        }

        public static string RS_Achtung_DasBedeutetAuch_DassAndereNutzerDieseDatensaetzeLoeschenKoennen {
            get {
                return ResourceManager.GetString("RS_Achtung_DasBedeutetAuch_DassAndereNutzerDieseDatensaetzeLoeschenKoennen", resourceCulture);
            }
        }

        public static string RS_AchtungSieSindDabeiDenDatensatznamenZuAendern {
            get {
                return ResourceManager.GetString("RS_AchtungSieSindDabeiDenDatensatznamenZuAendern", resourceCulture);
            }
        }

        public static string RS_ACKabel {
            get {
                return ResourceManager.GetString("RS_ACKabel", resourceCulture);
            }
        }

        public static string RS_AcKopplung {
            get {
                return ResourceManager.GetString("RS_AcKopplung", resourceCulture);
            }
        }

        public static string RS_ACScheinleistungMax_kVA {
            get {
                return ResourceManager.GetString("RS_ACScheinleistungMax_kVA", resourceCulture);
            }
        }

        public static string RS_ACSpannungBattWrPasstNichtZurNetzspannung {
            get {
                return ResourceManager.GetString("RS_ACSpannungBattWrPasstNichtZurNetzspannung", resourceCulture);
            }
        }

        public static string RS_AcSpannungGeneratorPasstNichtNetzspannung {
            get {
                return ResourceManager.GetString("RS_AcSpannungGeneratorPasstNichtNetzspannung", resourceCulture);
            }
        }

        public static string RS_AcTyp1 {
            get {
                return ResourceManager.GetString("RS_AcTyp1", resourceCulture);
            }
        }

        public static string RS_AcTyp2 {
            get {
                return ResourceManager.GetString("RS_AcTyp2", resourceCulture);
            }
        }

        public static string RS_AcTyp2Industrie {
            get {
                return ResourceManager.GetString("RS_AcTyp2Industrie", resourceCulture);
            }
        }

        public static string RS_ACWirkleistung {
            get {
                return ResourceManager.GetString("RS_ACWirkleistung", resourceCulture);
            }
        }

        public static string RS_ACWirkleistung_kW_cosPhi {
            get {
                return ResourceManager.GetString("RS_ACWirkleistung_kW_cosPhi", resourceCulture);
            }
        }

        public static string RS_AddressLookup {
            get {
                return ResourceManager.GetString("RS_AddressLookup", resourceCulture);
            }
        }

        public static string RS_Adresse {
            get {
                return ResourceManager.GetString("RS_Adresse", resourceCulture);
            }
        }

        public static string RS_Adresse_Anlage {
            get {
                return ResourceManager.GetString("RS_Adresse_Anlage", resourceCulture);
            }
        }

        public static string RS_Adresse_Kunde {
            get {
                return ResourceManager.GetString("RS_Adresse_Kunde", resourceCulture);
            }
        }

        public static string RS_AdresseDerAnlage {
            get {
                return ResourceManager.GetString("RS_AdresseDerAnlage", resourceCulture);
            }
        }

        public static string RS_AdresseSuchen {
            get {
                return ResourceManager.GetString("RS_AdresseSuchen", resourceCulture);
            }
        }

        public static string RS_AdresseUebernehmen {
            get {
                return ResourceManager.GetString("RS_AdresseUebernehmen", resourceCulture);
            }
        }

        public static string RS_AdresseZumKartenmittelpunktErmitteln {
            get {
                return ResourceManager.GetString("RS_AdresseZumKartenmittelpunktErmitteln", resourceCulture);
            }
        }

        public static string RS_Aendern {
            get {
                return ResourceManager.GetString("RS_Aendern", resourceCulture);
            }
        }

        public static string RS_AenderungDesWirkungsgradesBeiAbweichungDerEingangsspannungVonDerNennspannung {
            get {
                return ResourceManager.GetString("RS_AenderungDesWirkungsgradesBeiAbweichungDerEingangsspannungVonDerNennspannung", resourceCulture);
            }
        }

        public static string RS_AenderungDesWirkungsgradesBeiAbweichungDerEingangsspannungVonDerNennspannungInPercentPer100V {
            get {
                return ResourceManager.GetString("RS_AenderungDesWirkungsgradesBeiAbweichungDerEingangsspannungVonDerNennspannungInPe" +
                        "rcentPer100V", resourceCulture);
            }
        }

        public static string RS_AenderungenAnDiesenParameternErfordernEineErneuteSimulation {
            get {
                return ResourceManager.GetString("RS_AenderungenAnDiesenParameternErfordernEineErneuteSimulation", resourceCulture);
            }
        }

        public static string RS_Aenderungsdatum {
            get {
                return ResourceManager.GetString("RS_Aenderungsdatum", resourceCulture);
            }
        }

        public static string RS_AfterSolarSystem {
            get {
                return ResourceManager.GetString("RS_AfterSolarSystem", resourceCulture);
            }
        }

        public static string RS_Aktionen {
            get {
                return ResourceManager.GetString("RS_Aktionen", resourceCulture);
            }
        }

        public static string RS_Aktiviert {
            get {
                return ResourceManager.GetString("RS_Aktiviert", resourceCulture);
            }
        }

        public static string RS_Aktivmaterial {
            get {
                return ResourceManager.GetString("RS_Aktivmaterial", resourceCulture);
            }
        }

        public static string RS_Aktualisiert {
            get {
                return ResourceManager.GetString("RS_Aktualisiert", resourceCulture);
            }
        }

        public static string RS_AktuellesProjekt {
            get {
                return ResourceManager.GetString("RS_AktuellesProjekt", resourceCulture);
            }
        }

        public static string RS_AktuellesProjektAnhaengen {
            get {
                return ResourceManager.GetString("RS_AktuellesProjektAnhaengen", resourceCulture);
            }
        }

        public static string RS_AktuelleVersion {
            get {
                return ResourceManager.GetString("RS_AktuelleVersion", resourceCulture);
            }
        }

        public static string RS_Albedo {
            get {
                return ResourceManager.GetString("RS_Albedo", resourceCulture);
            }
        }

        public static string RS_AlignNorth {
            get {
                return ResourceManager.GetString("RS_AlignNorth", resourceCulture);
            }
        }

        public static string RS_Alle {
            get {
                return ResourceManager.GetString("RS_Alle", resourceCulture);
            }
        }

        public static string RS_Alle_Werte_in_kWh {
            get {
                return ResourceManager.GetString("RS_Alle_Werte_in_kWh", resourceCulture);
            }
        }

        public static string RS_Alle2Tage {
            get {
                return ResourceManager.GetString("RS_Alle2Tage", resourceCulture);
            }
        }

        public static string RS_Alle2Wochen {
            get {
                return ResourceManager.GetString("RS_Alle2Wochen", resourceCulture);
            }
        }

        public static string RS_AlleAbwaehlen {
            get {
                return ResourceManager.GetString("RS_AlleAbwaehlen", resourceCulture);
            }
        }

        public static string RS_AlleAufklappen {
            get {
                return ResourceManager.GetString("RS_AlleAufklappen", resourceCulture);
            }
        }

        public static string RS_AlleAuswaehlen {
            get {
                return ResourceManager.GetString("RS_AlleAuswaehlen", resourceCulture);
            }
        }

        public static string RS_AlleBilddateien {
            get {
                return ResourceManager.GetString("RS_AlleBilddateien", resourceCulture);
            }
        }

        public static string RS_AlleDetailliertenVerlusteBeziehenSichAufSTC {
            get {
                return ResourceManager.GetString("RS_AlleDetailliertenVerlusteBeziehenSichAufSTC", resourceCulture);
            }
        }
    }
}
