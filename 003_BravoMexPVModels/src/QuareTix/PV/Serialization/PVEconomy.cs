namespace QuareTix.PV.Serialization {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class PVEconomy {
        
        private string versionField;
        
        private string programmField;
        
        private PVEconomyModel modelField;
        
        private PVEconomyInput inputField;
        
        private PVEconomyConfiguration configurationField;
        
        private PVEconomyResults resultsField;
        
        private PVEconomyProjektbericht projektberichtField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        public string Programm {
            get {
                return this.programmField;
            }
            set {
                this.programmField = value;
            }
        }
        
        public PVEconomyModel Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        public PVEconomyInput Input {
            get {
                return this.inputField;
            }
            set {
                this.inputField = value;
            }
        }
        
        public PVEconomyConfiguration Configuration {
            get {
                return this.configurationField;
            }
            set {
                this.configurationField = value;
            }
        }
        
        public PVEconomyResults Results {
            get {
                return this.resultsField;
            }
            set {
                this.resultsField = value;
            }
        }
        
        public PVEconomyProjektbericht Projektbericht {
            get {
                return this.projektberichtField;
            }
            set {
                this.projektberichtField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class PVEconomyModel {
        
        private string solarElectricityMarketPriceField;
        
        public string SolarElectricityMarketPrice {
            get {
                return this.solarElectricityMarketPriceField;
            }
            set {
                this.solarElectricityMarketPriceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class PVEconomyInput {
        
        private string stromEinspeisungHTField;
        
        private string stromEinspeisungNTField;
        
        private string strombezugskosteneinsparungkWhField;
        
        private string pVLeistungField;
        
        private bool einschraenkung_TarifeDefinierenField;
        
        private bool einschraenkung_DegradationvariabelField;
        
        private bool einschraenkung_DetaillierteEingabenField;
        
        private bool einschraenkung_BetrachtungszeitraumbeschraenktField;
        
        private bool einschraenkung_ErgebnissedetailliertField;
        
        private bool einspeiseverguetungnachTarifField;
        
        private string einspeisetarifFilenameField;
        
        private string bruttoflaecheField;
        
        private bool annuitaetenKreditField;
        
        private string fremdkapitalspezifischField;
        
        private string auszahlungsrateField;
        
        private string anlaufjahreField;
        
        private string kreditzinsField;
        
        private string kreditLaufzeitField;
        
        private string fremdkapitalField;
        
        private string kreditnameField;
        
        private string degradationproJahrField;
        
        private bool degradationKonstantField;
        
        private string inbetriebnahmeField;
        
        private string foerderungenField;
        
        private string foerderungenspezifischField;
        
        private string betriebskostenField;
        
        private string betriebskostenspezifischField;
        
        private string investitionskostenField;
        
        private string investitionskostenspezifischField;
        
        private bool bruttoangabenField;
        
        private bool umsatzsteuerbefreiungField;
        
        private string abschreibungsrateField;
        
        private string abschreibungsdauerField;
        
        private string umsatzsteuersatzField;
        
        private bool zweiterSteuersatzField;
        
        private string grenzsteuersatz2Field;
        
        private string grenzsteuersatz1Field;
        
        private bool steuernberuecksichtigenField;
        
        private string kapitalzinsField;
        
        private string betrachtungszeitraumField;
        
        private string nT_nachField;
        
        private string hT_nachField;
        
        private string nT_vorField;

        private string hT_vorField;

        private string einspeisetarifKennungField;

        private int tilgungsfristField;

        private string[] monatlicheEinsparungenField;

        private string[] monatlicheVerguetungField;

        public string StromEinspeisungHT {
            get {
                return this.stromEinspeisungHTField;
            }
            set {
                this.stromEinspeisungHTField = value;
            }
        }
        
        public string StromEinspeisungNT {
            get {
                return this.stromEinspeisungNTField;
            }
            set {
                this.stromEinspeisungNTField = value;
            }
        }
        
        public string StrombezugskosteneinsparungkWh {
            get {
                return this.strombezugskosteneinsparungkWhField;
            }
            set {
                this.strombezugskosteneinsparungkWhField = value;
            }
        }
        
        public string PVLeistung {
            get {
                return this.pVLeistungField;
            }
            set {
                this.pVLeistungField = value;
            }
        }
        
        public bool Einschraenkung_TarifeDefinieren {
            get {
                return this.einschraenkung_TarifeDefinierenField;
            }
            set {
                this.einschraenkung_TarifeDefinierenField = value;
            }
        }
        
        public bool Einschraenkung_Degradationvariabel {
            get {
                return this.einschraenkung_DegradationvariabelField;
            }
            set {
                this.einschraenkung_DegradationvariabelField = value;
            }
        }
        
        public bool Einschraenkung_DetaillierteEingaben {
            get {
                return this.einschraenkung_DetaillierteEingabenField;
            }
            set {
                this.einschraenkung_DetaillierteEingabenField = value;
            }
        }
        
        public bool Einschraenkung_Betrachtungszeitraumbeschraenkt {
            get {
                return this.einschraenkung_BetrachtungszeitraumbeschraenktField;
            }
            set {
                this.einschraenkung_BetrachtungszeitraumbeschraenktField = value;
            }
        }
        
        public bool Einschraenkung_Ergebnissedetailliert {
            get {
                return this.einschraenkung_ErgebnissedetailliertField;
            }
            set {
                this.einschraenkung_ErgebnissedetailliertField = value;
            }
        }
        
        public bool EinspeiseverguetungnachTarif {
            get {
                return this.einspeiseverguetungnachTarifField;
            }
            set {
                this.einspeiseverguetungnachTarifField = value;
            }
        }
        
        public string EinspeisetarifFilename {
            get {
                return this.einspeisetarifFilenameField;
            }
            set {
                this.einspeisetarifFilenameField = value;
            }
        }
        
        public string Bruttoflaeche {
            get {
                return this.bruttoflaecheField;
            }
            set {
                this.bruttoflaecheField = value;
            }
        }
        
        public bool AnnuitaetenKredit {
            get {
                return this.annuitaetenKreditField;
            }
            set {
                this.annuitaetenKreditField = value;
            }
        }
        
        public string Fremdkapitalspezifisch {
            get {
                return this.fremdkapitalspezifischField;
            }
            set {
                this.fremdkapitalspezifischField = value;
            }
        }
        
        public string Auszahlungsrate {
            get {
                return this.auszahlungsrateField;
            }
            set {
                this.auszahlungsrateField = value;
            }
        }
        
        public string anlaufjahre {
            get {
                return this.anlaufjahreField;
            }
            set {
                this.anlaufjahreField = value;
            }
        }
        
        public string Kreditzins {
            get {
                return this.kreditzinsField;
            }
            set {
                this.kreditzinsField = value;
            }
        }
        
        public string KreditLaufzeit {
            get {
                return this.kreditLaufzeitField;
            }
            set {
                this.kreditLaufzeitField = value;
            }
        }
        
        public string Fremdkapital {
            get {
                return this.fremdkapitalField;
            }
            set {
                this.fremdkapitalField = value;
            }
        }
        
        public string Kreditname {
            get {
                return this.kreditnameField;
            }
            set {
                this.kreditnameField = value;
            }
        }
        
        public string degradationproJahr {
            get {
                return this.degradationproJahrField;
            }
            set {
                this.degradationproJahrField = value;
            }
        }
        
        public bool degradationKonstant {
            get {
                return this.degradationKonstantField;
            }
            set {
                this.degradationKonstantField = value;
            }
        }
        
        public string Inbetriebnahme {
            get {
                return this.inbetriebnahmeField;
            }
            set {
                this.inbetriebnahmeField = value;
            }
        }
        
        public string Foerderungen {
            get {
                return this.foerderungenField;
            }
            set {
                this.foerderungenField = value;
            }
        }
        
        public string Foerderungenspezifisch {
            get {
                return this.foerderungenspezifischField;
            }
            set {
                this.foerderungenspezifischField = value;
            }
        }
        
        public string Betriebskosten {
            get {
                return this.betriebskostenField;
            }
            set {
                this.betriebskostenField = value;
            }
        }
        
        public string Betriebskostenspezifisch {
            get {
                return this.betriebskostenspezifischField;
            }
            set {
                this.betriebskostenspezifischField = value;
            }
        }
        
        public string Investitionskosten {
            get {
                return this.investitionskostenField;
            }
            set {
                this.investitionskostenField = value;
            }
        }
        
        public string Investitionskostenspezifisch {
            get {
                return this.investitionskostenspezifischField;
            }
            set {
                this.investitionskostenspezifischField = value;
            }
        }
        
        public bool Bruttoangaben {
            get {
                return this.bruttoangabenField;
            }
            set {
                this.bruttoangabenField = value;
            }
        }
        
        public bool Umsatzsteuerbefreiung {
            get {
                return this.umsatzsteuerbefreiungField;
            }
            set {
                this.umsatzsteuerbefreiungField = value;
            }
        }
        
        public string Abschreibungsrate {
            get {
                return this.abschreibungsrateField;
            }
            set {
                this.abschreibungsrateField = value;
            }
        }
        
        public string Abschreibungsdauer {
            get {
                return this.abschreibungsdauerField;
            }
            set {
                this.abschreibungsdauerField = value;
            }
        }
        
        public string Umsatzsteuersatz {
            get {
                return this.umsatzsteuersatzField;
            }
            set {
                this.umsatzsteuersatzField = value;
            }
        }
        
        public bool ZweiterSteuersatz {
            get {
                return this.zweiterSteuersatzField;
            }
            set {
                this.zweiterSteuersatzField = value;
            }
        }
        
        public string Grenzsteuersatz2 {
            get {
                return this.grenzsteuersatz2Field;
            }
            set {
                this.grenzsteuersatz2Field = value;
            }
        }
        
        public string Grenzsteuersatz1 {
            get {
                return this.grenzsteuersatz1Field;
            }
            set {
                this.grenzsteuersatz1Field = value;
            }
        }
        
        public bool Steuernberuecksichtigen {
            get {
                return this.steuernberuecksichtigenField;
            }
            set {
                this.steuernberuecksichtigenField = value;
            }
        }
        
        public string Kapitalzins {
            get {
                return this.kapitalzinsField;
            }
            set {
                this.kapitalzinsField = value;
            }
        }
        
        public string Betrachtungszeitraum {
            get {
                return this.betrachtungszeitraumField;
            }
            set {
                this.betrachtungszeitraumField = value;
            }
        }
        
        public string NT_nach {
            get {
                return this.nT_nachField;
            }
            set {
                this.nT_nachField = value;
            }
        }
        
        public string HT_nach {
            get {
                return this.hT_nachField;
            }
            set {
                this.hT_nachField = value;
            }
        }
        
        public string NT_vor {
            get {
                return this.nT_vorField;
            }
            set {
                this.nT_vorField = value;
            }
        }
        
        public string HT_vor {
            get {
                return this.hT_vorField;
            }
            set {
                this.hT_vorField = value;
            }
        }
        
        public string EinspeisetarifKennung {
            get {
                return this.einspeisetarifKennungField;
            }
            set {
                this.einspeisetarifKennungField = value;
            }
        }
        
        public int Tilgungsfrist {
            get {
                return this.tilgungsfristField;
            }
            set {
                this.tilgungsfristField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Wert", IsNullable=false)]
        public string[] MonatlicheEinsparungen {
            get {
                return this.monatlicheEinsparungenField;
            }
            set {
                this.monatlicheEinsparungenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Wert", IsNullable=false)]
        public string[] MonatlicheVerguetung {
            get {
                return this.monatlicheVerguetungField;
            }
            set {
                this.monatlicheVerguetungField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class PVEconomyConfiguration {
        
        private object configDirField;
        
        private string iniFileNameField;
        
        private string rootDirField;
        
        private string helpfileField;
        
        private string dBDirField;
        
        private string tempDirField;
        
        private bool isDemoversionField;
        
        private string projectDirField;
        
        public object ConfigDir {
            get {
                return this.configDirField;
            }
            set {
                this.configDirField = value;
            }
        }
        
        public string IniFileName {
            get {
                return this.iniFileNameField;
            }
            set {
                this.iniFileNameField = value;
            }
        }
        
        public string RootDir {
            get {
                return this.rootDirField;
            }
            set {
                this.rootDirField = value;
            }
        }
        
        public string Helpfile {
            get {
                return this.helpfileField;
            }
            set {
                this.helpfileField = value;
            }
        }
        
        public string DBDir {
            get {
                return this.dBDirField;
            }
            set {
                this.dBDirField = value;
            }
        }
        
        public string TempDir {
            get {
                return this.tempDirField;
            }
            set {
                this.tempDirField = value;
            }
        }
        
        public bool IsDemoversion {
            get {
                return this.isDemoversionField;
            }
            set {
                this.isDemoversionField = value;
            }
        }
        
        public string ProjectDir {
            get {
                return this.projectDirField;
            }
            set {
                this.projectDirField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class PVEconomyResults {
        
        private string kapitalwertField;
        
        private string amortisationszeitField;
        
        private string mindestlaufzeitField;
        
        private string renditeField;
        
        private string stromgestehungskostenField;
        
        private string[] zahlungsFolgenField;
        
        public string Kapitalwert {
            get {
                return this.kapitalwertField;
            }
            set {
                this.kapitalwertField = value;
            }
        }
        
        public string Amortisationszeit {
            get {
                return this.amortisationszeitField;
            }
            set {
                this.amortisationszeitField = value;
            }
        }
        
        public string Mindestlaufzeit {
            get {
                return this.mindestlaufzeitField;
            }
            set {
                this.mindestlaufzeitField = value;
            }
        }
        
        public string Rendite {
            get {
                return this.renditeField;
            }
            set {
                this.renditeField = value;
            }
        }
        
        public string Stromgestehungskosten {
            get {
                return this.stromgestehungskostenField;
            }
            set {
                this.stromgestehungskostenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("CashFlowValue", IsNullable=false)]
        public string[] ZahlungsFolgen {
            get {
                return this.zahlungsFolgenField;
            }
            set {
                this.zahlungsFolgenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class PVEconomyProjektbericht {
        
        private object nameField;
        
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
