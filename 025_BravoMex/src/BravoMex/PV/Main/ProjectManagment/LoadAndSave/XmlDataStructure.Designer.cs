using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave {
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    public class PVDataStueckliste {
        
        private PVDataStuecklisteStuecklistenWerte[] stuecklistenWerteField;
        
        private PVDataStuecklisteFixierteListe[] fixierteListeField;
        
        private PVDataStuecklisteListe[] listeField;
        
        [XmlElement("StuecklistenWerte")]
        public PVDataStuecklisteStuecklistenWerte[] StuecklistenWerte {
            get {
                return this.stuecklistenWerteField;
            }
            set {
                this.stuecklistenWerteField = value;
            }
        }
        
        [XmlElement("FixierteListe")]
        public PVDataStuecklisteFixierteListe[] FixierteListe {
            get {
                return this.fixierteListeField;
            }
            set {
                this.fixierteListeField = value;
            }
        }
        
        [XmlElement("Liste")]
        public PVDataStuecklisteListe[] Liste {
            get {
                return this.listeField;
            }
            set {
                this.listeField = value;
            }
        }
    }
    
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    public class PVDataStuecklisteStuecklistenWerte {
        
        private string iDField;
        
        private bool isVisibleField;
        
        private string artikelnummerField;
        
        public string ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        public bool IsVisible {
            get {
                return this.isVisibleField;
            }
            set {
                this.isVisibleField = value;
            }
        }
        
        public string Artikelnummer {
            get {
                return this.artikelnummerField;
            }
            set {
                this.artikelnummerField = value;
            }
        }
    }
    
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    public class PVDataStuecklisteFixierteListe {
        
        private string iDField;
        
        private bool isVisibleField;
        
        private bool isFixiertField;
        
        private int positionField;
        
        private string artikelnummerField;
        
        private string bezeichnerField;
        
        private int mengeField;
        
        private string einheitField;
        
        private string positionsbezeichnungField;
        
        private string herstellerField;

        private bool isEigenerDatensatzField;

        public string ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        public bool IsVisible {
            get {
                return this.isVisibleField;
            }
            set {
                this.isVisibleField = value;
            }
        }
        
        public bool IsFixiert {
            get {
                return this.isFixiertField;
            }
            set {
                this.isFixiertField = value;
            }
        }
        
        public int Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        public string Artikelnummer {
            get {
                return this.artikelnummerField;
            }
            set {
                this.artikelnummerField = value;
            }
        }
        
        public string Bezeichner {
            get {
                return this.bezeichnerField;
            }
            set {
                this.bezeichnerField = value;
            }
        }
        
        public int Menge {
            get {
                return this.mengeField;
            }
            set {
                this.mengeField = value;
            }
        }
        
        public string Einheit {
            get {
                return this.einheitField;
            }
            set {
                this.einheitField = value;
            }
        }
        
        public string Positionsbezeichnung {
            get {
                return this.positionsbezeichnungField;
            }
            set {
                this.positionsbezeichnungField = value;
            }
        }
        
        public string Hersteller {
            get {
                return this.herstellerField;
            }
            set {
                this.herstellerField = value;
            }
        }

        public bool IsEigenerDatensatz
        {
            get
            {
                return this.isEigenerDatensatzField;
            }
            set
            {
                this.isEigenerDatensatzField = value;
            }
        }
    }
    
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    public class PVDataStuecklisteListe {
        
        private string iDField;
        
        private bool isVisibleField;
        
        private bool isFixiertField;
        
        private int positionField;
        
        private string artikelnummerField;
        
        private string bezeichnerField;
        
        private int mengeField;
        
        private string einheitField;
        
        private string positionsbezeichnungField;
        
        private string herstellerField;

        private bool isEigenerDatensatzField;

        public string ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        public bool IsVisible {
            get {
                return this.isVisibleField;
            }
            set {
                this.isVisibleField = value;
            }
        }
        
        public bool IsFixiert {
            get {
                return this.isFixiertField;
            }
            set {
                this.isFixiertField = value;
            }
        }
        
        public int Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        public string Artikelnummer {
            get {
                return this.artikelnummerField;
            }
            set {
                this.artikelnummerField = value;
            }
        }
        
        public string Bezeichner {
            get {
                return this.bezeichnerField;
            }
            set {
                this.bezeichnerField = value;
            }
        }
        
        public int Menge {
            get {
                return this.mengeField;
            }
            set {
                this.mengeField = value;
            }
        }
        
        public string Einheit {
            get {
                return this.einheitField;
            }
            set {
                this.einheitField = value;
            }
        }
        
        public string Positionsbezeichnung {
            get {
                return this.positionsbezeichnungField;
            }
            set {
                this.positionsbezeichnungField = value;
            }
        }
        
        public string Hersteller {
            get {
                return this.herstellerField;
            }
            set {
                this.herstellerField = value;
            }
        }

        public bool IsEigenerDatensatz
        {
            get
            {
                return this.isEigenerDatensatzField;
            }
            set
            {
                this.isEigenerDatensatzField = value;
            }
        }
    }
    
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [DebuggerStepThrough]
    public class SimResultsXML {
        
        private string modelStringField;
        
        private string modelStringWithoutShadowField;
        
        private SimResultsXMLMeteoResults meteoResultsField;
        
        private SimResultsXMLVerbrauchResults verbrauchResultsField;
        
        private SimResultsXMLOffGridResults offGridResultsField;
        
        private SimResultsXMLPVModuleResult[] pVModuleResultField;
        
        private SimResultsXMLPVFeldResult[] pVFeldResultField;
        
        private SimResultsXMLInverterResult[] inverterResultField;
        
        private SimResultsXMLBatteryResult batteryResultField;
        
        private SimResultsXMLBatterySystemResult batterySystemResultField;
        
        private SimResultsXMLElectricCarResult electricCarResultField;
        
        private SimResultsXMLThermalResult thermalResultField;
        
        private SimResultsXMLEnergiebilanzResultsPVFeld[] energiebilanzResultsPVFeldField;
        
        private SimResultsXMLEnergiebilanzResultsVerschaltung[] energiebilanzResultsVerschaltungField;
        
        private SimResultsXMLEnergiebilanzResultsWr[] energiebilanzResultsWrField;
        
        private SimResultsXMLModulflaechenResults[] modulflaechenResultsField;
        
        private SimResultsXMLClusterResult[] clusterResultField;
        
        private string availablePVEnergyWithoutShadowField;
        
        public string ModelString {
            get {
                return this.modelStringField;
            }
            set {
                this.modelStringField = value;
            }
        }
        
        public string ModelStringWithoutShadow {
            get {
                return this.modelStringWithoutShadowField;
            }
            set {
                this.modelStringWithoutShadowField = value;
            }
        }
        
        public SimResultsXMLMeteoResults MeteoResults {
            get {
                return this.meteoResultsField;
            }
            set {
                this.meteoResultsField = value;
            }
        }
        
        public SimResultsXMLVerbrauchResults VerbrauchResults {
            get {
                return this.verbrauchResultsField;
            }
            set {
                this.verbrauchResultsField = value;
            }
        }
        
        public SimResultsXMLOffGridResults OffGridResults {
            get {
                return this.offGridResultsField;
            }
            set {
                this.offGridResultsField = value;
            }
        }
        
        [XmlElement("PVModuleResult")]
        public SimResultsXMLPVModuleResult[] PVModuleResult {
            get {
                return this.pVModuleResultField;
            }
            set {
                this.pVModuleResultField = value;
            }
        }
        
        [XmlElement("PVFeldResult")]
        public SimResultsXMLPVFeldResult[] PVFeldResult {
            get {
                return this.pVFeldResultField;
            }
            set {
                this.pVFeldResultField = value;
            }
        }
        
        [XmlElement("InverterResult")]
        public SimResultsXMLInverterResult[] InverterResult {
            get {
                return this.inverterResultField;
            }
            set {
                this.inverterResultField = value;
            }
        }
        
        public SimResultsXMLBatteryResult BatteryResult {
            get {
                return this.batteryResultField;
            }
            set {
                this.batteryResultField = value;
            }
        }
        
        public SimResultsXMLBatterySystemResult BatterySystemResult {
            get {
                return this.batterySystemResultField;
            }
            set {
                this.batterySystemResultField = value;
            }
        }
        
        public SimResultsXMLElectricCarResult ElectricCarResult {
            get {
                return this.electricCarResultField;
            }
            set {
                this.electricCarResultField = value;
            }
        }
        
        public SimResultsXMLThermalResult ThermalResult {
            get {
                return this.thermalResultField;
            }
            set {
                this.thermalResultField = value;
            }
        }
        
        [XmlElement("EnergiebilanzResultsPVFeld")]
        public SimResultsXMLEnergiebilanzResultsPVFeld[] EnergiebilanzResultsPVFeld {
            get {
                return this.energiebilanzResultsPVFeldField;
            }
            set {
                this.energiebilanzResultsPVFeldField = value;
            }
        }
        
        [XmlElement("EnergiebilanzResultsVerschaltung")]
        public SimResultsXMLEnergiebilanzResultsVerschaltung[] EnergiebilanzResultsVerschaltung {
            get {
                return this.energiebilanzResultsVerschaltungField;
            }
            set {
                this.energiebilanzResultsVerschaltungField = value;
            }
        }
        
        [XmlElement("EnergiebilanzResultsWr")]
        public SimResultsXMLEnergiebilanzResultsWr[] EnergiebilanzResultsWr {
            get {
                return this.energiebilanzResultsWrField;
            }
            set {
                this.energiebilanzResultsWrField = value;
            }
        }
        
        [XmlElement("ModulflaechenResults")]
        public SimResultsXMLModulflaechenResults[] ModulflaechenResults {
            get {
                return this.modulflaechenResultsField;
            }
            set {
                this.modulflaechenResultsField = value;
            }
        }
        
        [XmlElement("ClusterResult")]
        public SimResultsXMLClusterResult[] ClusterResult {
            get {
                return this.clusterResultField;
            }
            set {
                this.clusterResultField = value;
            }
        }
        
        public string AvailablePVEnergyWithoutShadow {
            get {
                return this.availablePVEnergyWithoutShadowField;
            }
            set {
                this.availablePVEnergyWithoutShadowField = value;
            }
        }
    }
    
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    public class SimResultsXMLMeteoResults {
        
        private ResultType einstrahlungHorField;
        
        private ResultType aussentemperaturField;
        
        public ResultType EinstrahlungHor {
            get {
                return this.einstrahlungHorField;
            }
            set {
                this.einstrahlungHorField = value;
            }
        }
        
        public ResultType Aussentemperatur {
            get {
                return this.aussentemperaturField;
            }
            set {
                this.aussentemperaturField = value;
            }
        }
    }
    
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class ResultType {
        
        private ValueType[] monthlyValuesField;
        
        private string yearlyValueField;
        
        private string unitNameField;
        
        [XmlElement("MonthlyValues")]
        public ValueType[] MonthlyValues {
            get {
                return this.monthlyValuesField;
            }
            set {
                this.monthlyValuesField = value;
            }
        }
        
        public string YearlyValue {
            get {
                return this.yearlyValueField;
            }
            set {
                this.yearlyValueField = value;
            }
        }
        
        public string UnitName {
            get {
                return this.unitNameField;
            }
            set {
                this.unitNameField = value;
            }
        }
    }
    
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class ValueType {
        
        private string valueField;
        
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    public class PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionUeberschussverbrauch
    {

        private string nameField;

        private double minimaleLeistungField;

        private double maximaleLeistungField;

        private bool isDynamischField;

        private bool isOnField;

        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public double MinimaleLeistung
        {
            get
            {
                return this.minimaleLeistungField;
            }
            set
            {
                this.minimaleLeistungField = value;
            }
        }

        public double MaximaleLeistung
        {
            get
            {
                return this.maximaleLeistungField;
            }
            set
            {
                this.maximaleLeistungField = value;
            }
        }

        public bool IsDynamisch
        {
            get
            {
                return this.isDynamischField;
            }
            set
            {
                this.isDynamischField = value;
            }
        }

        public bool IsOn
        {
            get
            {
                return this.isOnField;
            }
            set
            {
                this.isOnField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    public class PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfileGeneratedConsumption
    {
        
        private string iDField;
        
        private string nameField;
        
        private object valuesField;
        
        private double strombedarfField;
        
        private bool isUserDefinedField;
        
        private bool hasDifferentJahresverlaufField;
        
        private bool hasDifferentTagesverlaufField;
        
        private bool hasUrlaubszeitenField;
        
        private System.DateTime vonField;
        
        private System.DateTime von1Field;
        
        private System.DateTime von2Field;
        
        private System.DateTime bisField;
        
        private System.DateTime bis1Field;
        
        private System.DateTime bis2Field;
        
        private double[] tagesverlaufField;
        
        private double[] jahresverlaufField;
        
        private double[] urlaubstagField;
        
        private double[] werktagsverlaufField;
        
        private double[] samstagsverlaufField;
        
        private double[] sonntagsverlaufField;
        
        private double[] wintertagverlaufField;
        
        private double[] sommertagverlaufField;
        
        private double[] uebergangstagverlaufField;
        
        private double[] winterWerktagField;
        
        private double[] winterSamstagField;
        
        private double[] winterSonntagField;
        
        private double[] uebergangWerktagField;
        
        private double[] uebergangSamstagField;
        
        private double[] uebergangSonntagField;
        
        private double[] sommerWerktagField;
        
        private System.DateTime updatedAtField;
        
        private System.DateTime createdAtField;
        
        private double[] sommerSamstagField;
        
        private double[] sommerSonntagField;
        
        private bool hasDifferentWochenverlaufField;
        
        private double[] wochenverlaufField;
        
        private int strombedarfUrlaubField;
        
        private int strombedarfUrlaub1Field;
        
        private int strombedarfUrlaub2Field;
        
        private string gruppeField;
        
        public string ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public object Values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
        
        public double Strombedarf {
            get {
                return this.strombedarfField;
            }
            set {
                this.strombedarfField = value;
            }
        }
        
        public bool IsUserDefined {
            get {
                return this.isUserDefinedField;
            }
            set {
                this.isUserDefinedField = value;
            }
        }
        
        public bool HasDifferentJahresverlauf {
            get {
                return this.hasDifferentJahresverlaufField;
            }
            set {
                this.hasDifferentJahresverlaufField = value;
            }
        }
        
        public bool HasDifferentTagesverlauf {
            get {
                return this.hasDifferentTagesverlaufField;
            }
            set {
                this.hasDifferentTagesverlaufField = value;
            }
        }
        
        public bool HasUrlaubszeiten {
            get {
                return this.hasUrlaubszeitenField;
            }
            set {
                this.hasUrlaubszeitenField = value;
            }
        }
        
        public System.DateTime Von {
            get {
                return this.vonField;
            }
            set {
                this.vonField = value;
            }
        }
        
        public System.DateTime Von1 {
            get {
                return this.von1Field;
            }
            set {
                this.von1Field = value;
            }
        }
        
        public System.DateTime Von2 {
            get {
                return this.von2Field;
            }
            set {
                this.von2Field = value;
            }
        }
        
        public System.DateTime Bis {
            get {
                return this.bisField;
            }
            set {
                this.bisField = value;
            }
        }
        
        public System.DateTime Bis1 {
            get {
                return this.bis1Field;
            }
            set {
                this.bis1Field = value;
            }
        }
        
        public System.DateTime Bis2 {
            get {
                return this.bis2Field;
            }
            set {
                this.bis2Field = value;
            }
        }
        
        [XmlElement("Tagesverlauf")]
        public double[] Tagesverlauf {
            get {
                return this.tagesverlaufField;
            }
            set {
                this.tagesverlaufField = value;
            }
        }
        
        [XmlElement("Jahresverlauf")]
        public double[] Jahresverlauf {
            get {
                return this.jahresverlaufField;
            }
            set {
                this.jahresverlaufField = value;
            }
        }
        
        [XmlElement("Urlaubstag")]
        public double[] Urlaubstag {
            get {
                return this.urlaubstagField;
            }
            set {
                this.urlaubstagField = value;
            }
        }
        
        [XmlElement("Werktagsverlauf")]
        public double[] Werktagsverlauf {
            get {
                return this.werktagsverlaufField;
            }
            set {
                this.werktagsverlaufField = value;
            }
        }
        
        [XmlElement("Samstagsverlauf")]
        public double[] Samstagsverlauf {
            get {
                return this.samstagsverlaufField;
            }
            set {
                this.samstagsverlaufField = value;
            }
        }
        
        [XmlElement("Sonntagsverlauf")]
        public double[] Sonntagsverlauf {
            get {
                return this.sonntagsverlaufField;
            }
            set {
                this.sonntagsverlaufField = value;
            }
        }
        
        [XmlElement("Wintertagverlauf")]
        public double[] Wintertagverlauf {
            get {
                return this.wintertagverlaufField;
            }
            set {
                this.wintertagverlaufField = value;
            }
        }
        
        [XmlElement("Sommertagverlauf")]
        public double[] Sommertagverlauf {
            get {
                return this.sommertagverlaufField;
            }
            set {
                this.sommertagverlaufField = value;
            }
        }
        
        [XmlElement("Uebergangstagverlauf")]
        public double[] Uebergangstagverlauf {
            get {
                return this.uebergangstagverlaufField;
            }
            set {
                this.uebergangstagverlaufField = value;
            }
        }
        
        [XmlElement("WinterWerktag")]
        public double[] WinterWerktag {
            get {
                return this.winterWerktagField;
            }
            set {
                this.winterWerktagField = value;
            }
        }
        
        [XmlElement("WinterSamstag")]
        public double[] WinterSamstag {
            get {
                return this.winterSamstagField;
            }
            set {
                this.winterSamstagField = value;
            }
        }
        
        [XmlElement("WinterSonntag")]
        public double[] WinterSonntag {
            get {
                return this.winterSonntagField;
            }
            set {
                this.winterSonntagField = value;
            }
        }
        
        [XmlElement("UebergangWerktag")]
        public double[] UebergangWerktag {
            get {
                return this.uebergangWerktagField;
            }
            set {
                this.uebergangWerktagField = value;
            }
        }
        
        [XmlElement("UebergangSamstag")]
        public double[] UebergangSamstag {
            get {
                return this.uebergangSamstagField;
            }
            set {
                this.uebergangSamstagField = value;
            }
        }
        
        [XmlElement("UebergangSonntag")]
        public double[] UebergangSonntag {
            get {
                return this.uebergangSonntagField;
            }
            set {
                this.uebergangSonntagField = value;
            }
        }
        
        [XmlElement("SommerWerktag")]
        public double[] SommerWerktag {
            get {
                return this.sommerWerktagField;
            }
            set {
                this.sommerWerktagField = value;
            }
        }
        
        public System.DateTime UpdatedAt {
            get {
                return this.updatedAtField;
            }
            set {
                this.updatedAtField = value;
            }
        }
        
        public System.DateTime CreatedAt {
            get {
                return this.createdAtField;
            }
            set {
                this.createdAtField = value;
            }
        }
        
        [XmlElement("SommerSamstag")]
        public double[] SommerSamstag {
            get {
                return this.sommerSamstagField;
            }
            set {
                this.sommerSamstagField = value;
            }
        }
        
        [XmlElement("SommerSonntag")]
        public double[] SommerSonntag {
            get {
                return this.sommerSonntagField;
            }
            set {
                this.sommerSonntagField = value;
            }
        }
        
        public bool HasDifferentWochenverlauf {
            get {
                return this.hasDifferentWochenverlaufField;
            }
            set {
                this.hasDifferentWochenverlaufField = value;
            }
        }
        
        [XmlElement("Wochenverlauf")]
        public double[] Wochenverlauf {
            get {
                return this.wochenverlaufField;
            }
            set {
                this.wochenverlaufField = value;
            }
        }
        
        public int StrombedarfUrlaub {
            get {
                return this.strombedarfUrlaubField;
            }
            set {
                this.strombedarfUrlaubField = value;
            }
        }
        
        public int StrombedarfUrlaub1 {
            get {
                return this.strombedarfUrlaub1Field;
            }
            set {
                this.strombedarfUrlaub1Field = value;
            }
        }
        
        public int StrombedarfUrlaub2 {
            get {
                return this.strombedarfUrlaub2Field;
            }
            set {
                this.strombedarfUrlaub2Field = value;
            }
        }
        
        public string Gruppe {
            get {
                return this.gruppeField;
            }
            set {
                this.gruppeField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    public class PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfile
    {

        private string iDField;

        private bool isVearlyValueField;

        private string nameField;

        private string[] valuesNetField;

        private string[] yearlyValuesField;

        private string[] monthlyValuesField;

        private PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfileGeneratedConsumption generatedConsumptionField;

        private bool isTageslastprofilField;

        public string ID
        {
            get
            {
                return this.iDField;
            }
            set
            {
                this.iDField = value;
            }
        }

        public bool isVearlyValue
        {
            get
            {
                return this.isVearlyValueField;
            }
            set
            {
                this.isVearlyValueField = value;
            }
        }

        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlElement("ValuesNet")]
        public string[] ValuesNet
        {
            get
            {
                return this.valuesNetField;
            }
            set
            {
                this.valuesNetField = value;
            }
        }

        [XmlElement("YearlyValues")]
        public string[] YearlyValues
        {
            get
            {
                return this.yearlyValuesField;
            }
            set
            {
                this.yearlyValuesField = value;
            }
        }

        [XmlElement("MonthlyValues")]
        public string[] MonthlyValues
        {
            get
            {
                return this.monthlyValuesField;
            }
            set
            {
                this.monthlyValuesField = value;
            }
        }

        public PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfileGeneratedConsumption GeneratedConsumption
        {
            get
            {
                return this.generatedConsumptionField;
            }
            set
            {
                this.generatedConsumptionField = value;
            }
        }

        public bool IsTageslastprofil
        {
            get
            {
                return this.isTageslastprofilField;
            }
            set
            {
                this.isTageslastprofilField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough]
    public class PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionImportierteProfile
    {
        
        private object versionField;
        
        private object updatedAtField;
        
        private object totalConsumptionField;
        
        private object noOfValuesField;
        
        private object noOfDaysField;
        
        private object nameField;
        
        private object isUserDefinedField;
        
        private object isVerschobenField;
        
        private object intervallField;
        
        private object idField;
        
        private object valuesField;
        
        public object Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        public object UpdatedAt {
            get {
                return this.updatedAtField;
            }
            set {
                this.updatedAtField = value;
            }
        }
        
        public object TotalConsumption {
            get {
                return this.totalConsumptionField;
            }
            set {
                this.totalConsumptionField = value;
            }
        }
        
        public object NoOfValues {
            get {
                return this.noOfValuesField;
            }
            set {
                this.noOfValuesField = value;
            }
        }
        
        public object NoOfDays {
            get {
                return this.noOfDaysField;
            }
            set {
                this.noOfDaysField = value;
            }
        }
        
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public object IsUserDefined {
            get {
                return this.isUserDefinedField;
            }
            set {
                this.isUserDefinedField = value;
            }
        }
        
        public object IsVerschoben {
            get {
                return this.isVerschobenField;
            }
            set {
                this.isVerschobenField = value;
            }
        }
        
        public object Intervall {
            get {
                return this.intervallField;
            }
            set {
                this.intervallField = value;
            }
        }
        
        public object Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public object Values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
    }
}
