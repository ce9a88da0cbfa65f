namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class PVData
    {

        private object versionsnummerField;

        private string applikationField;

        private string[] programsUsedToEditProjectField;

        private PVDataAnlagenTyp anlagenTypField;

        private PVDataProjektdaten projektdatenField;

        private PVDataProjektdatenV1 projektdatenV1Field;

        private PVDataMeteo meteoField;

        private PVDataModulfelder[] pVModuleField;

        private PVDataPVModule2 pVModule2Field;

        private PVDataWechselrichter wechselrichterField;

        private PVDataBatteriesystem batteriesystemField;

        private PVDataElektroAuto elektroAutoField;

        private PVDataAllCables allCablesField;

        private PVDataKabel kabelField;

        private PVDataACNetz aCNetzField;

        private PVDataThermalSystem thermalSystemField;

        private PVDataReport reportField;

        private PVDataErgebnisse ergebnisseField;

        private PVDataDatenbanken datenbankenField;

        private PVDataVerbrauch verbrauchField;

        private PVDataStueckliste stuecklisteField;

        public object Versionsnummer
        {
            get
            {
                return this.versionsnummerField;
            }
            set
            {
                this.versionsnummerField = value;
            }
        }

        public string Applikation
        {
            get
            {
                return this.applikationField;
            }
            set
            {
                this.applikationField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Program", IsNullable = false)]
        public string[] ProgramsUsedToEditProject
        {
            get
            {
                return this.programsUsedToEditProjectField;
            }
            set
            {
                this.programsUsedToEditProjectField = value;
            }
        }

        public PVDataAnlagenTyp AnlagenTyp
        {
            get
            {
                return this.anlagenTypField;
            }
            set
            {
                this.anlagenTypField = value;
            }
        }

        public PVDataProjektdaten Projektdaten
        {
            get
            {
                return this.projektdatenField;
            }
            set
            {
                this.projektdatenField = value;
            }
        }

        public PVDataProjektdatenV1 ProjektdatenV1
        {
            get
            {
                return this.projektdatenV1Field;
            }
            set
            {
                this.projektdatenV1Field = value;
            }
        }

        public PVDataMeteo Meteo
        {
            get
            {
                return this.meteoField;
            }
            set
            {
                this.meteoField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Modulfelder", IsNullable = false)]
        public PVDataModulfelder[] PVModule
        {
            get
            {
                return this.pVModuleField;
            }
            set
            {
                this.pVModuleField = value;
            }
        }

        public PVDataPVModule2 PVModule2
        {
            get
            {
                return this.pVModule2Field;
            }
            set
            {
                this.pVModule2Field = value;
            }
        }

        public PVDataWechselrichter Wechselrichter
        {
            get
            {
                return this.wechselrichterField;
            }
            set
            {
                this.wechselrichterField = value;
            }
        }

        public PVDataBatteriesystem Batteriesystem
        {
            get
            {
                return this.batteriesystemField;
            }
            set
            {
                this.batteriesystemField = value;
            }
        }

        public PVDataElektroAuto ElektroAuto
        {
            get
            {
                return this.elektroAutoField;
            }
            set
            {
                this.elektroAutoField = value;
            }
        }

        public PVDataAllCables AllCables
        {
            get
            {
                return this.allCablesField;
            }
            set
            {
                this.allCablesField = value;
            }
        }

        public PVDataKabel Kabel
        {
            get
            {
                return this.kabelField;
            }
            set
            {
                this.kabelField = value;
            }
        }

        public PVDataACNetz ACNetz
        {
            get
            {
                return this.aCNetzField;
            }
            set
            {
                this.aCNetzField = value;
            }
        }

        public PVDataThermalSystem ThermalSystem
        {
            get
            {
                return this.thermalSystemField;
            }
            set
            {
                this.thermalSystemField = value;
            }
        }

        public PVDataReport Report
        {
            get
            {
                return this.reportField;
            }
            set
            {
                this.reportField = value;
            }
        }

        public PVDataErgebnisse Ergebnisse
        {
            get
            {
                return this.ergebnisseField;
            }
            set
            {
                this.ergebnisseField = value;
            }
        }

        public PVDataDatenbanken Datenbanken
        {
            get
            {
                return this.datenbankenField;
            }
            set
            {
                this.datenbankenField = value;
            }
        }

        public PVDataVerbrauch Verbrauch
        {
            get
            {
                return this.verbrauchField;
            }
            set
            {
                this.verbrauchField = value;
            }
        }

        public PVDataStueckliste Stueckliste
        {
            get
            {
                return this.stuecklisteField;
            }
            set
            {
                this.stuecklisteField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class ReportConfigItem
    {

        private string idField;

        private bool checkedField;

        private ReportConfigItem[] childsField;

        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public bool Checked
        {
            get
            {
                return this.checkedField;
            }
            set
            {
                this.checkedField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Child", IsNullable = false)]
        public ReportConfigItem[] Childs
        {
            get
            {
                return this.childsField;
            }
            set
            {
                this.childsField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class ReportPreset
    {

        private string idField;

        private ReportConfigItem[] configItemsField;

        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("ConfigItem", IsNullable = false)]
        public ReportConfigItem[] ConfigItems
        {
            get
            {
                return this.configItemsField;
            }
            set
            {
                this.configItemsField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class powerOptimizerType
    {

        private string modulfeldIdField;

        private int anzahlInReiheField;

        private int anzahlStringsField;

        private string productIDField;

        private string productVersionField;

        public string ModulfeldId
        {
            get
            {
                return this.modulfeldIdField;
            }
            set
            {
                this.modulfeldIdField = value;
            }
        }

        public int AnzahlInReihe
        {
            get
            {
                return this.anzahlInReiheField;
            }
            set
            {
                this.anzahlInReiheField = value;
            }
        }

        public int AnzahlStrings
        {
            get
            {
                return this.anzahlStringsField;
            }
            set
            {
                this.anzahlStringsField = value;
            }
        }

        public string ProductID
        {
            get
            {
                return this.productIDField;
            }
            set
            {
                this.productIDField = value;
            }
        }

        public string ProductVersion
        {
            get
            {
                return this.productVersionField;
            }
            set
            {
                this.productVersionField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class VerlusteSimulationType
    {

        private bool hatAlbedoMonatswerteField;

        private WerteType albedoJahreswertField;

        private VerlusteSimulationTypeAlbedoMonatswerte[] albedoMonatswerteField;

        private bool hatVerschmutzungsMonatswerteField;

        private WerteType verschmutzungJahreswertField;

        private VerlusteSimulationTypeVerschmutzungMonatswerte[] verschmutzungMonatswerteField;

        private WerteType verlusteInDiodenField;

        private WerteType mismatchHerstellerField;

        public bool HatAlbedoMonatswerte
        {
            get
            {
                return this.hatAlbedoMonatswerteField;
            }
            set
            {
                this.hatAlbedoMonatswerteField = value;
            }
        }

        public WerteType AlbedoJahreswert
        {
            get
            {
                return this.albedoJahreswertField;
            }
            set
            {
                this.albedoJahreswertField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AlbedoMonatswerte")]
        public VerlusteSimulationTypeAlbedoMonatswerte[] AlbedoMonatswerte
        {
            get
            {
                return this.albedoMonatswerteField;
            }
            set
            {
                this.albedoMonatswerteField = value;
            }
        }

        public bool HatVerschmutzungsMonatswerte
        {
            get
            {
                return this.hatVerschmutzungsMonatswerteField;
            }
            set
            {
                this.hatVerschmutzungsMonatswerteField = value;
            }
        }

        public WerteType VerschmutzungJahreswert
        {
            get
            {
                return this.verschmutzungJahreswertField;
            }
            set
            {
                this.verschmutzungJahreswertField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VerschmutzungMonatswerte")]
        public VerlusteSimulationTypeVerschmutzungMonatswerte[] VerschmutzungMonatswerte
        {
            get
            {
                return this.verschmutzungMonatswerteField;
            }
            set
            {
                this.verschmutzungMonatswerteField = value;
            }
        }

        public WerteType VerlusteInDioden
        {
            get
            {
                return this.verlusteInDiodenField;
            }
            set
            {
                this.verlusteInDiodenField = value;
            }
        }

        public WerteType MismatchHersteller
        {
            get
            {
                return this.mismatchHerstellerField;
            }
            set
            {
                this.mismatchHerstellerField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class WerteType
    {

        private string valueField;

        private string idField;

        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }

        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class VerlusteSimulationTypeAlbedoMonatswerte
    {

        private string albedoField;

        public string Albedo
        {
            get
            {
                return this.albedoField;
            }
            set
            {
                this.albedoField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class VerlusteSimulationTypeVerschmutzungMonatswerte
    {

        private string verschmutzungField;

        public string Verschmutzung
        {
            get
            {
                return this.verschmutzungField;
            }
            set
            {
                this.verschmutzungField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class WarmwaterProfile
    {

        private string idField;

        private string yearField;

        private string weekField;

        private string mondayField;

        private string tuesdayField;

        private string wednesdayField;

        private string thursdayField;

        private string fridayField;

        private string saturdayField;

        private string sundayField;

        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public string Year
        {
            get
            {
                return this.yearField;
            }
            set
            {
                this.yearField = value;
            }
        }

        public string Week
        {
            get
            {
                return this.weekField;
            }
            set
            {
                this.weekField = value;
            }
        }

        public string Monday
        {
            get
            {
                return this.mondayField;
            }
            set
            {
                this.mondayField = value;
            }
        }

        public string Tuesday
        {
            get
            {
                return this.tuesdayField;
            }
            set
            {
                this.tuesdayField = value;
            }
        }

        public string Wednesday
        {
            get
            {
                return this.wednesdayField;
            }
            set
            {
                this.wednesdayField = value;
            }
        }

        public string Thursday
        {
            get
            {
                return this.thursdayField;
            }
            set
            {
                this.thursdayField = value;
            }
        }

        public string Friday
        {
            get
            {
                return this.fridayField;
            }
            set
            {
                this.fridayField = value;
            }
        }

        public string Saturday
        {
            get
            {
                return this.saturdayField;
            }
            set
            {
                this.saturdayField = value;
            }
        }

        public string Sunday
        {
            get
            {
                return this.sundayField;
            }
            set
            {
                this.sundayField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class SecurityDevice
    {

        private string deviceTypeField;

        private string infoTextField;

        private int amountDevicesField;

        public string DeviceType
        {
            get
            {
                return this.deviceTypeField;
            }
            set
            {
                this.deviceTypeField = value;
            }
        }

        public string InfoText
        {
            get
            {
                return this.infoTextField;
            }
            set
            {
                this.infoTextField = value;
            }
        }

        public int AmountDevices
        {
            get
            {
                return this.amountDevicesField;
            }
            set
            {
                this.amountDevicesField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class PVDataAnlagenTyp
    {

        private string systemTypeField;

        private bool withFinancialAnalysisField;

        private string financialAnalysisTypeField;

        public string SystemType
        {
            get
            {
                return this.systemTypeField;
            }
            set
            {
                this.systemTypeField = value;
            }
        }

        public bool WithFinancialAnalysis
        {
            get
            {
                return this.withFinancialAnalysisField;
            }
            set
            {
                this.withFinancialAnalysisField = value;
            }
        }

        public string FinancialAnalysisType
        {
            get
            {
                return this.financialAnalysisTypeField;
            }
            set
            {
                this.financialAnalysisTypeField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class PVDataProjektdaten
    {

        private WerteType projekttitelField;

        private WerteType projektnummerField;

        private WerteType bearbeiterinField;

        private WerteType projektstandortField;

        private WerteType projektbeschreibungField;

        private WerteType meteoFileField;

        private WerteType projektabbildungField;

        private PVDataProjektdatenKundendaten kundendatenField;

        public WerteType Projekttitel
        {
            get
            {
                return this.projekttitelField;
            }
            set
            {
                this.projekttitelField = value;
            }
        }

        public WerteType Projektnummer
        {
            get
            {
                return this.projektnummerField;
            }
            set
            {
                this.projektnummerField = value;
            }
        }

        public WerteType Bearbeiterin
        {
            get
            {
                return this.bearbeiterinField;
            }
            set
            {
                this.bearbeiterinField = value;
            }
        }

        public WerteType Projektstandort
        {
            get
            {
                return this.projektstandortField;
            }
            set
            {
                this.projektstandortField = value;
            }
        }

        public WerteType Projektbeschreibung
        {
            get
            {
                return this.projektbeschreibungField;
            }
            set
            {
                this.projektbeschreibungField = value;
            }
        }

        public WerteType MeteoFile
        {
            get
            {
                return this.meteoFileField;
            }
            set
            {
                this.meteoFileField = value;
            }
        }

        public WerteType Projektabbildung
        {
            get
            {
                return this.projektabbildungField;
            }
            set
            {
                this.projektabbildungField = value;
            }
        }

        public PVDataProjektdatenKundendaten Kundendaten
        {
            get
            {
                return this.kundendatenField;
            }
            set
            {
                this.kundendatenField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class PVDataProjektdatenKundendaten
    {

        private WerteType kundennummerField;

        private WerteType ansprechpartnerField;

        private WerteType unternehmenField;

        private WerteType adresse1Field;

        private WerteType adresse2Field;

        private WerteType landField;

        private WerteType telefonField;

        private WerteType telefaxField;

        private WerteType mailField;

        public WerteType Kundennummer
        {
            get
            {
                return this.kundennummerField;
            }
            set
            {
                this.kundennummerField = value;
            }
        }

        public WerteType Ansprechpartner
        {
            get
            {
                return this.ansprechpartnerField;
            }
            set
            {
                this.ansprechpartnerField = value;
            }
        }

        public WerteType Unternehmen
        {
            get
            {
                return this.unternehmenField;
            }
            set
            {
                this.unternehmenField = value;
            }
        }

        public WerteType Adresse1
        {
            get
            {
                return this.adresse1Field;
            }
            set
            {
                this.adresse1Field = value;
            }
        }

        public WerteType Adresse2
        {
            get
            {
                return this.adresse2Field;
            }
            set
            {
                this.adresse2Field = value;
            }
        }

        public WerteType Land
        {
            get
            {
                return this.landField;
            }
            set
            {
                this.landField = value;
            }
        }

        public WerteType Telefon
        {
            get
            {
                return this.telefonField;
            }
            set
            {
                this.telefonField = value;
            }
        }

        public WerteType Telefax
        {
            get
            {
                return this.telefaxField;
            }
            set
            {
                this.telefaxField = value;
            }
        }

        public WerteType Mail
        {
            get
            {
                return this.mailField;
            }
            set
            {
                this.mailField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class PVDataProjektdatenV1
    {

        private WerteType projekttitelField;

        private WerteType projektnummerField;

        private WerteType bearbeiterinField;

        private WerteType inbetriebnahmeDatumField;

        private WerteType projektbeschreibungField;

        private WerteType projektabbildungField;

        private WerteType meteoFileField;

        private PVDataProjektdatenV1AnlagenStandort anlagenStandortField;

        private PVDataProjektdatenV1KundenAdresse kundenAdresseField;

        public WerteType Projekttitel
        {
            get
            {
                return this.projekttitelField;
            }
            set
            {
                this.projekttitelField = value;
            }
        }

        public WerteType Projektnummer
        {
            get
            {
                return this.projektnummerField;
            }
            set
            {
                this.projektnummerField = value;
            }
        }

        public WerteType Bearbeiterin
        {
            get
            {
                return this.bearbeiterinField;
            }
            set
            {
                this.bearbeiterinField = value;
            }
        }

        public WerteType InbetriebnahmeDatum
        {
            get
            {
                return this.inbetriebnahmeDatumField;
            }
            set
            {
                this.inbetriebnahmeDatumField = value;
            }
        }

        public WerteType Projektbeschreibung
        {
            get
            {
                return this.projektbeschreibungField;
            }
            set
            {
                this.projektbeschreibungField = value;
            }
        }

        public WerteType Projektabbildung
        {
            get
            {
                return this.projektabbildungField;
            }
            set
            {
                this.projektabbildungField = value;
            }
        }

        public WerteType MeteoFile
        {
            get
            {
                return this.meteoFileField;
            }
            set
            {
                this.meteoFileField = value;
            }
        }

        public PVDataProjektdatenV1AnlagenStandort AnlagenStandort
        {
            get
            {
                return this.anlagenStandortField;
            }
            set
            {
                this.anlagenStandortField = value;
            }
        }

        public PVDataProjektdatenV1KundenAdresse KundenAdresse
        {
            get
            {
                return this.kundenAdresseField;
            }
            set
            {
                this.kundenAdresseField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class PVDataProjektdatenV1AnlagenStandort
    {

        private WerteType roadAndNumberField;

        private WerteType zIPCodeField;

        private WerteType cityField;

        private WerteType stateField;

        private WerteType contryField;

        private WerteType anschriftField;

        public WerteType RoadAndNumber
        {
            get
            {
                return this.roadAndNumberField;
            }
            set
            {
                this.roadAndNumberField = value;
            }
        }

        public WerteType ZIPCode
        {
            get
            {
                return this.zIPCodeField;
            }
            set
            {
                this.zIPCodeField = value;
            }
        }

        public WerteType City
        {
            get
            {
                return this.cityField;
            }
            set
            {
                this.cityField = value;
            }
        }

        public WerteType State
        {
            get
            {
                return this.stateField;
            }
            set
            {
                this.stateField = value;
            }
        }

        public WerteType Contry
        {
            get
            {
                return this.contryField;
            }
            set
            {
                this.contryField = value;
            }
        }

        public WerteType Anschrift
        {
            get
            {
                return this.anschriftField;
            }
            set
            {
                this.anschriftField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class PVDataProjektdatenV1KundenAdresse
    {

        private WerteType roadAndNumberField;

        private WerteType zIPCodeField;

        private WerteType cityField;

        private WerteType stateField;

        private WerteType contryField;

        private PVDataProjektdatenV1KundenAdresseCustomerDetails customerDetailsField;

        private WerteType anschriftField;

        public WerteType RoadAndNumber
        {
            get
            {
                return this.roadAndNumberField;
            }
            set
            {
                this.roadAndNumberField = value;
            }
        }

        public WerteType ZIPCode
        {
            get
            {
                return this.zIPCodeField;
            }
            set
            {
                this.zIPCodeField = value;
            }
        }

        public WerteType City
        {
            get
            {
                return this.cityField;
            }
            set
            {
                this.cityField = value;
            }
        }

        public WerteType State
        {
            get
            {
                return this.stateField;
            }
            set
            {
                this.stateField = value;
            }
        }

        public WerteType Contry
        {
            get
            {
                return this.contryField;
            }
            set
            {
                this.contryField = value;
            }
        }

        public PVDataProjektdatenV1KundenAdresseCustomerDetails CustomerDetails
        {
            get
            {
                return this.customerDetailsField;
            }
            set
            {
                this.customerDetailsField = value;
            }
        }

        public WerteType Anschrift
        {
            get
            {
                return this.anschriftField;
            }
            set
            {
                this.anschriftField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class PVDataProjektdatenV1KundenAdresseCustomerDetails
    {

        private WerteType kundennummerField;

        private WerteType ansprechpartnerField;

        private WerteType unternehmenField;

        private WerteType telefonField;

        private WerteType telefaxField;

        private WerteType mailField;

        public WerteType Kundennummer
        {
            get
            {
                return this.kundennummerField;
            }
            set
            {
                this.kundennummerField = value;
            }
        }

        public WerteType Ansprechpartner
        {
            get
            {
                return this.ansprechpartnerField;
            }
            set
            {
                this.ansprechpartnerField = value;
            }
        }

        public WerteType Unternehmen
        {
            get
            {
                return this.unternehmenField;
            }
            set
            {
                this.unternehmenField = value;
            }
        }

        public WerteType Telefon
        {
            get
            {
                return this.telefonField;
            }
            set
            {
                this.telefonField = value;
            }
        }

        public WerteType Telefax
        {
            get
            {
                return this.telefaxField;
            }
            set
            {
                this.telefaxField = value;
            }
        }

        public WerteType Mail
        {
            get
            {
                return this.mailField;
            }
            set
            {
                this.mailField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class PVDataMeteo
    {

        private WerteType meteoFileField;

        private WerteType verlusteDurchSpektrumsAbweichungField;

        private WerteType isIrradianceInOneMinuteResolutionField;

        private WerteType withDiffuseAndDirectIrradianceField;

        private WerteType diffuseAndDirectIrradianceModuleAreaNrField;

        private WerteType diffuseModelTypeField;

        private WerteType transpositionModelTypeField;

        public WerteType MeteoFile
        {
            get
            {
                return this.meteoFileField;
            }
            set
            {
                this.meteoFileField = value;
            }
        }

        public WerteType VerlusteDurchSpektrumsAbweichung
        {
            get
            {
                return this.verlusteDurchSpektrumsAbweichungField;
            }
            set
            {
                this.verlusteDurchSpektrumsAbweichungField = value;
            }
        }

        public WerteType IsIrradianceInOneMinuteResolution
        {
            get
            {
                return this.isIrradianceInOneMinuteResolutionField;
            }
            set
            {
                this.isIrradianceInOneMinuteResolutionField = value;
            }
        }

        public WerteType WithDiffuseAndDirectIrradiance
        {
            get
            {
                return this.withDiffuseAndDirectIrradianceField;
            }
            set
            {
                this.withDiffuseAndDirectIrradianceField = value;
            }
        }

        public WerteType DiffuseAndDirectIrradianceModuleAreaNr
        {
            get
            {
                return this.diffuseAndDirectIrradianceModuleAreaNrField;
            }
            set
            {
                this.diffuseAndDirectIrradianceModuleAreaNrField = value;
            }
        }

        public WerteType DiffuseModelType
        {
            get
            {
                return this.diffuseModelTypeField;
            }
            set
            {
                this.diffuseModelTypeField = value;
            }
        }

        public WerteType TranspositionModelType
        {
            get
            {
                return this.transpositionModelTypeField;
            }
            set
            {
                this.transpositionModelTypeField = value;
            }
        }
    }
}
