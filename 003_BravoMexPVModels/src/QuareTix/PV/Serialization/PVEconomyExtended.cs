namespace QuareTix.PV.Serialization {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class PVEconomyExtended {
        
        private PVEconomyExtendedConfiguration configurationField;
        
        private string versionField;
        
        private string programmField;
        
        private PVEconomyExtendedModel modelField;
        
        private PVEconomyExtendedInput inputField;
        
        private PVEconomyExtendedResults resultsField;
        
        private PVEconomyExtendedProjektbericht projektberichtField;
        
        private PVEconomyExtendedOffgridData offgridDataField;
        
        public PVEconomyExtendedConfiguration Configuration {
            get {
                return this.configurationField;
            }
            set {
                this.configurationField = value;
            }
        }
        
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
        
        public PVEconomyExtendedModel Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        public PVEconomyExtendedInput Input {
            get {
                return this.inputField;
            }
            set {
                this.inputField = value;
            }
        }
        
        public PVEconomyExtendedResults Results {
            get {
                return this.resultsField;
            }
            set {
                this.resultsField = value;
            }
        }
        
        public PVEconomyExtendedProjektbericht Projektbericht {
            get {
                return this.projektberichtField;
            }
            set {
                this.projektberichtField = value;
            }
        }
        
        public PVEconomyExtendedOffgridData OffgridData {
            get {
                return this.offgridDataField;
            }
            set {
                this.offgridDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class PVEconomyExtendedConfiguration {
        
        private string configDirField;
        
        private string iniFileNameField;
        
        private string rootDirField;
        
        private string helpfileField;
        
        private string dBDirField;
        
        private string tempDirField;
        
        private string isDemoversionField;
        
        private string projectDirField;
        
        public string ConfigDir {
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
        
        public string IsDemoversion {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PVEconomyExtendedOffgridKomponent {
        
        private string installedElementsField;
        
        private string kostenField;
        
        private string lebensdauerField;
        
        private string productNameField;
        
        private string typeOfProductField;
        
        private string typeOfProduct1Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string InstalledElements {
            get {
                return this.installedElementsField;
            }
            set {
                this.installedElementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Kosten {
            get {
                return this.kostenField;
            }
            set {
                this.kostenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Lebensdauer {
            get {
                return this.lebensdauerField;
            }
            set {
                this.lebensdauerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ProductName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string TypeOfProduct {
            get {
                return this.typeOfProductField;
            }
            set {
                this.typeOfProductField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TypeOfProduct", Order=5)]
        public string TypeOfProduct1 {
            get {
                return this.typeOfProduct1Field;
            }
            set {
                this.typeOfProduct1Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Zahlungsfolge {
        
        private string detaillierteEingabeField;
        
        private string summeField;
        
        private string spezifischField;
        
        private Position[] positionenField;
        
        public string DetaillierteEingabe {
            get {
                return this.detaillierteEingabeField;
            }
            set {
                this.detaillierteEingabeField = value;
            }
        }
        
        public string Summe {
            get {
                return this.summeField;
            }
            set {
                this.summeField = value;
            }
        }
        
        public string Spezifisch {
            get {
                return this.spezifischField;
            }
            set {
                this.spezifischField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Positionen")]
        public Position[] Positionen {
            get {
                return this.positionenField;
            }
            set {
                this.positionenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Position {
        
        private string positionsnameField;
        
        private string betragField;
        
        private string nutzungsdauerInJahreField;
        
        private string preisaenderungsfaktorField;
        
        public string Positionsname {
            get {
                return this.positionsnameField;
            }
            set {
                this.positionsnameField = value;
            }
        }
        
        public string Betrag {
            get {
                return this.betragField;
            }
            set {
                this.betragField = value;
            }
        }
        
        public string NutzungsdauerInJahre {
            get {
                return this.nutzungsdauerInJahreField;
            }
            set {
                this.nutzungsdauerInJahreField = value;
            }
        }
        
        public string Preisaenderungsfaktor {
            get {
                return this.preisaenderungsfaktorField;
            }
            set {
                this.preisaenderungsfaktorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class PVEconomyExtendedModel {
        
        private string solarElectricityMarketPriceField;
        
        private string arbeitspreisWaermeField;
        
        private string preisaenderungsfaktorArbeitspreisWaermeField;
        
        private bool waermepumpenTarifVorhandenField;
        
        private string arbeitspreisWaermepumpenStromField;
        
        private string preisaenderungsfaktorArbeitspreisWaermepumpenStromField;
        
        private string strompreisaenderungsFaktorField;
        
        private string preisaenderungsFaktorEinspeiseverguetungField;
        
        private string preisaenderungsFaktorEigenverbrauchsverguetungField;
        
        private string preisaenderungsFaktorGrundverguetungField;
        
        private string einspeisekonzeptField;
        
        private string setTariffGueltigkeitAsInebtriebnahmeDatumField;
        
        private object[] netzbezugHourlyField;
        
        private object[] powerConsumptionHourlyField;
        
        private object[] ownConsumptionHourlyField;
        
        private object[] pVErzeugungHourlyField;
        
        private object[] autoladungNetzHourlyField;
        
        private object[] autoladungPVHourlyField;
        
        private object[] autoDischargeHourlyField;
        
        private object[] heatPumpElectricalConsumptionField;
        
        public string SolarElectricityMarketPrice {
            get {
                return this.solarElectricityMarketPriceField;
            }
            set {
                this.solarElectricityMarketPriceField = value;
            }
        }
        
        public string ArbeitspreisWaerme {
            get {
                return this.arbeitspreisWaermeField;
            }
            set {
                this.arbeitspreisWaermeField = value;
            }
        }
        
        public string PreisaenderungsfaktorArbeitspreisWaerme {
            get {
                return this.preisaenderungsfaktorArbeitspreisWaermeField;
            }
            set {
                this.preisaenderungsfaktorArbeitspreisWaermeField = value;
            }
        }
        
        public bool WaermepumpenTarifVorhanden {
            get {
                return this.waermepumpenTarifVorhandenField;
            }
            set {
                this.waermepumpenTarifVorhandenField = value;
            }
        }
        
        public string ArbeitspreisWaermepumpenStrom {
            get {
                return this.arbeitspreisWaermepumpenStromField;
            }
            set {
                this.arbeitspreisWaermepumpenStromField = value;
            }
        }
        
        public string PreisaenderungsfaktorArbeitspreisWaermepumpenStrom {
            get {
                return this.preisaenderungsfaktorArbeitspreisWaermepumpenStromField;
            }
            set {
                this.preisaenderungsfaktorArbeitspreisWaermepumpenStromField = value;
            }
        }
        
        public string StrompreisaenderungsFaktor {
            get {
                return this.strompreisaenderungsFaktorField;
            }
            set {
                this.strompreisaenderungsFaktorField = value;
            }
        }
        
        public string PreisaenderungsFaktorEinspeiseverguetung {
            get {
                return this.preisaenderungsFaktorEinspeiseverguetungField;
            }
            set {
                this.preisaenderungsFaktorEinspeiseverguetungField = value;
            }
        }
        
        public string PreisaenderungsFaktorEigenverbrauchsverguetung {
            get {
                return this.preisaenderungsFaktorEigenverbrauchsverguetungField;
            }
            set {
                this.preisaenderungsFaktorEigenverbrauchsverguetungField = value;
            }
        }
        
        public string PreisaenderungsFaktorGrundverguetung {
            get {
                return this.preisaenderungsFaktorGrundverguetungField;
            }
            set {
                this.preisaenderungsFaktorGrundverguetungField = value;
            }
        }
        
        public string Einspeisekonzept {
            get {
                return this.einspeisekonzeptField;
            }
            set {
                this.einspeisekonzeptField = value;
            }
        }
        
        public string SetTariffGueltigkeitAsInebtriebnahmeDatum {
            get {
                return this.setTariffGueltigkeitAsInebtriebnahmeDatumField;
            }
            set {
                this.setTariffGueltigkeitAsInebtriebnahmeDatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NetzbezugHourly")]
        public object[] NetzbezugHourly {
            get {
                return this.netzbezugHourlyField;
            }
            set {
                this.netzbezugHourlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PowerConsumptionHourly")]
        public object[] PowerConsumptionHourly {
            get {
                return this.powerConsumptionHourlyField;
            }
            set {
                this.powerConsumptionHourlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OwnConsumptionHourly")]
        public object[] OwnConsumptionHourly {
            get {
                return this.ownConsumptionHourlyField;
            }
            set {
                this.ownConsumptionHourlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pVErzeugungHourly")]
        public object[] pVErzeugungHourly {
            get {
                return this.pVErzeugungHourlyField;
            }
            set {
                this.pVErzeugungHourlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AutoladungNetzHourly")]
        public object[] AutoladungNetzHourly {
            get {
                return this.autoladungNetzHourlyField;
            }
            set {
                this.autoladungNetzHourlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AutoladungPVHourly")]
        public object[] AutoladungPVHourly {
            get {
                return this.autoladungPVHourlyField;
            }
            set {
                this.autoladungPVHourlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AutoDischargeHourly")]
        public object[] AutoDischargeHourly {
            get {
                return this.autoDischargeHourlyField;
            }
            set {
                this.autoDischargeHourlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("HeatPumpElectricalConsumption")]
        public object[] HeatPumpElectricalConsumption {
            get {
                return this.heatPumpElectricalConsumptionField;
            }
            set {
                this.heatPumpElectricalConsumptionField = value;
            }
        }
    }
    
    public partial class PVEconomyExtendedInput {
        
        private string stromEinspeisungHTField;
        
        private string stromEinspeisungNTField;
        
        private string strombezugskosteneinsparungkWhField;
        
        private bool einschraenkung_TarifeDefinierenField;
        
        private bool einschraenkung_DegradationvariabelField;
        
        private bool einschraenkung_DetaillierteEingabenField;
        
        private bool einschraenkung_BetrachtungszeitraumbeschraenktField;
        
        private bool einschraenkung_ErgebnissedetailliertField;
        
        private bool einspeiseverguetungnachTarifField;        
        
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
        
        private string foerderungenspezifischField;
        
        private string betriebskostenspezifischField;
        
        private string investitionskostenField;
        
        private string investitionskostenspezifischField;
        
        private bool umsatzsteuerbefreiungField;
        
        private string abschreibungsrateField;
        
        private string abschreibungsdauerField;
        
        private string umsatzsteuersatzField;
        
        private bool zweiterSteuersatzField;
        
        private string grenzsteuersatz2Field;
        
        private string grenzsteuersatz1Field;
        
        private bool steuernberuecksichtigenField;
        
        private string nT_nachField;
        
        private string hT_nachField;
        
        private string nT_vorField;
        
        private string hT_vorField;

        private string einspeisetarifKennungField;

        private int tilgungsfristField;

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
        
        public string Foerderungenspezifisch {
            get {
                return this.foerderungenspezifischField;
            }
            set {
                this.foerderungenspezifischField = value;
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
        
    }
    
    public partial class PVEconomyExtendedResults {
        
        private string[] zahlungsFolgenField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class PVEconomyExtendedProjektbericht {
        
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
