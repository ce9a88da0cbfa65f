namespace BravoMex.PV.Main.Properties {
    using System;
    
    
    /// <summary>
    /// Strings of the BravoMex.PV.Main half of the program, read from Resources.resx.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BravoMex.PV.Main.Properties.Resources", typeof(Resources).Assembly);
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
        
        public static string Adresse1 {
            get {
                return ResourceManager.GetString("Adresse1", resourceCulture);
            }
        }
        
        public static string Adresse2 {
            get {
                return ResourceManager.GetString("Adresse2", resourceCulture);
            }
        }
        
        public static string Ansprechpartner {
            get {
                return ResourceManager.GetString("Ansprechpartner", resourceCulture);
            }
        }
        
        public static string Benutzerdaten {
            get {
                return ResourceManager.GetString("Benutzerdaten", resourceCulture);
            }
        }
        
        public static string Bildpfad {
            get {
                return ResourceManager.GetString("Bildpfad", resourceCulture);
            }
        }
        
        public static string BoostDuration {
            get {
                return ResourceManager.GetString("BoostDuration", resourceCulture);
            }
        }
        
        public static string CFM_DateTimeShortFormat {
            get {
                return ResourceManager.GetString("CFM_DateTimeShortFormat", resourceCulture);
            }
        }
        
        public static string CST_LM_VS_Adress {
            get {
                return ResourceManager.GetString("CST_LM_VS_Adress", resourceCulture);
            }
        }
        
        public static string CST_LM_VS_Basis_Name {
            get {
                return ResourceManager.GetString("CST_LM_VS_Basis_Name", resourceCulture);
            }
        }
        
        public static string CST_LM_VS_File {
            get {
                return ResourceManager.GetString("CST_LM_VS_File", resourceCulture);
            }
        }
        
        public static string CST_LM_VS_Name {
            get {
                return ResourceManager.GetString("CST_LM_VS_Name", resourceCulture);
            }
        }
        
        public static string CST_LM_VS_Premium_Name {
            get {
                return ResourceManager.GetString("CST_LM_VS_Premium_Name", resourceCulture);
            }
        }
        
        public static string CST_LM_VS_Serial {
            get {
                return ResourceManager.GetString("CST_LM_VS_Serial", resourceCulture);
            }
        }
        
        public static string CycleEqualisation {
            get {
                return ResourceManager.GetString("CycleEqualisation", resourceCulture);
            }
        }
        
        public static string CycleFull {
            get {
                return ResourceManager.GetString("CycleFull", resourceCulture);
            }
        }
        
        public static string DurationEqualisation {
            get {
                return ResourceManager.GetString("DurationEqualisation", resourceCulture);
            }
        }
        
        public static string DurationFull {
            get {
                return ResourceManager.GetString("DurationFull", resourceCulture);
            }
        }
        
        public static string EMail {
            get {
                return ResourceManager.GetString("EMail", resourceCulture);
            }
        }
        
        public static string LadestrategieConfig {
            get {
                return ResourceManager.GetString("LadestrategieConfig", resourceCulture);
            }
        }
        
        public static string Land {
            get {
                return ResourceManager.GetString("Land", resourceCulture);
            }
        }
        
        public static string RS_AntivirFaqLink {
            get {
                return ResourceManager.GetString("RS_AntivirFaqLink", resourceCulture);
            }
        }
        
        public static string RS_DatenschutzerklaerungLink {
            get {
                return ResourceManager.GetString("RS_DatenschutzerklaerungLink", resourceCulture);
            }
        }
        
        public static string RS_Fehler {
            get {
                return ResourceManager.GetString("RS_Fehler", resourceCulture);
            }
        }
        
        public static string RS_FehlerBeimZugriffAufEinLaufwerk {
            get {
                return ResourceManager.GetString("RS_FehlerBeimZugriffAufEinLaufwerk", resourceCulture);
            }
        }
        
        public static string RS_Fehlermeldung {
            get {
                return ResourceManager.GetString("RS_Fehlermeldung", resourceCulture);
            }
        }
        
        public static string RS_FuerEinenMoeglichenLoesungsansatzKlickenSieBitteAufDenLink {
            get {
                return ResourceManager.GetString("RS_FuerEinenMoeglichenLoesungsansatzKlickenSieBitteAufDenLink", resourceCulture);
            }
        }
        
        public static string RS_InDenMeistenFaellenTrittDiesesProblemAuf_wennFestplattennutzungsgrenzenNichtAusreichen_umDateienDufEinemNetzlaufwerkUnterzubringen {
            get {
                return ResourceManager.GetString("RS_InDenMeistenFaellenTrittDiesesProblemAuf_wennFestplattennutzungsgrenzenNichtAusreichen_umDateienDufEinemNetzlaufwerkUnterzubringen", resourceCulture);
            }
        }
        
        public static string RS_Information {
            get {
                return ResourceManager.GetString("RS_Information", resourceCulture);
            }
        }
        
        public static string RS_KlimadatenKorruptImProjekt {
            get {
                return ResourceManager.GetString("RS_KlimadatenKorruptImProjekt", resourceCulture);
            }
        }
        
        public static string RS_OfflineDatenbanken {
            get {
                return ResourceManager.GetString("RS_OfflineDatenbanken", resourceCulture);
            }
        }
        
        public static string RS_OnlineDatenbanken {
            get {
                return ResourceManager.GetString("RS_OnlineDatenbanken", resourceCulture);
            }
        }
        
        public static string RS_WeitereInformationen {
            get {
                return ResourceManager.GetString("RS_WeitereInformationen", resourceCulture);
            }
        }
        
        public static string SocBoostEnd {
            get {
                return ResourceManager.GetString("SocBoostEnd", resourceCulture);
            }
        }
        
        public static string SocBoostStart {
            get {
                return ResourceManager.GetString("SocBoostStart", resourceCulture);
            }
        }
        
        public static string SocEqualEnd {
            get {
                return ResourceManager.GetString("SocEqualEnd", resourceCulture);
            }
        }
        
        public static string SocFloatStart {
            get {
                return ResourceManager.GetString("SocFloatStart", resourceCulture);
            }
        }
        
        public static string SocFullEnd {
            get {
                return ResourceManager.GetString("SocFullEnd", resourceCulture);
            }
        }
        
        public static string SocMin {
            get {
                return ResourceManager.GetString("SocMin", resourceCulture);
            }
        }
        
        public static string Telefax {
            get {
                return ResourceManager.GetString("Telefax", resourceCulture);
            }
        }
        
        public static string Telefon {
            get {
                return ResourceManager.GetString("Telefon", resourceCulture);
            }
        }
        
        public static string Unternehmen {
            get {
                return ResourceManager.GetString("Unternehmen", resourceCulture);
            }
        }
    }
}
