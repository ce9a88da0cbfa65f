namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class ConfigFile
    {

        private ConfigFileProgram programField;

        private ConfigFileMenu menuField;

        private ConfigFileFeatures featuresField;

        public ConfigFileProgram Program
        {
            get => this.programField;
            set => this.programField = value;
        }

        public ConfigFileMenu Menu
        {
            get => this.menuField;
            set => this.menuField = value;
        }

        public ConfigFileFeatures Features
        {
            get => this.featuresField;
            set => this.featuresField = value;
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ConfigFileProgram
    {

        private ItemType fullMeteoSynField;

        private ItemType generateMeteoField;

        public ItemType FullMeteoSyn
        {
            get => this.fullMeteoSynField;
            set => this.fullMeteoSynField = value;
        }

        public ItemType GenerateMeteo
        {
            get => this.generateMeteoField;
            set => this.generateMeteoField = value;
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class ItemType
    {

        private string idField;

        private SubItemType[] subItemsField;

        public string ID
        {
            get => this.idField;
            set => this.idField = value;
        }

        [XmlElementAttribute("SubItems")]
        public SubItemType[] SubItems
        {
            get => this.subItemsField;
            set => this.subItemsField = value;
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SubItemType
    {

        private string idField;

        public string ID
        {
            get => this.idField;
            set => this.idField = value;
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class SubItemWithValueType
    {

        private string idField;

        private string valueField;

        public string ID
        {
            get => this.idField;
            set => this.idField = value;
        }

        public string Value
        {
            get => this.valueField;
            set => this.valueField = value;
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ConfigFileMenu
    {

        private ItemType languagesField;

        private ItemType unitsField;

        private SubItemType[] subItemsField;

        private SubItemType[] optionsField;

        public ItemType Languages
        {
            get => this.languagesField;
            set => this.languagesField = value;
        }

        public ItemType Units
        {
            get => this.unitsField;
            set => this.unitsField = value;
        }

        [XmlElementAttribute("SubItems")]
        public SubItemType[] SubItems
        {
            get => this.subItemsField;
            set => this.subItemsField = value;
        }

        [XmlArrayItemAttribute("SubItems", IsNullable = false)]
        public SubItemType[] Options
        {
            get => this.optionsField;
            set => this.optionsField = value;
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ConfigFileFeatures
    {

        private SubItemType[] invertersField;

        private SubItemType[] meteoField;

        private SubItemType[] netzField;

        private ConfigFileFeaturesPVField pVFieldField;

        private SubItemType[] simulationField;

        private SubItemType[] resultsField;

        private ItemType systemsField;

        private ItemType financialAnalisysField;

        [XmlArrayItemAttribute("SubItems", IsNullable = false)]
        public SubItemType[] Inverters
        {
            get => this.invertersField;
            set => this.invertersField = value;
        }

        [XmlArrayItemAttribute("SubItems", IsNullable = false)]
        public SubItemType[] Meteo
        {
            get => this.meteoField;
            set => this.meteoField = value;
        }

        [XmlArrayItemAttribute("SubItems", IsNullable = false)]
        public SubItemType[] Netz
        {
            get => this.netzField;
            set => this.netzField = value;
        }

        public ConfigFileFeaturesPVField PVField
        {
            get => this.pVFieldField;
            set => this.pVFieldField = value;
        }

        [XmlArrayItemAttribute("SubItems", IsNullable = false)]
        public SubItemType[] Simulation
        {
            get => this.simulationField;
            set => this.simulationField = value;
        }

        [XmlArrayItemAttribute("SubItems", IsNullable = false)]
        public SubItemType[] Results
        {
            get => this.resultsField;
            set => this.resultsField = value;
        }

        public ItemType Systems
        {
            get => this.systemsField;
            set => this.systemsField = value;
        }

        public ItemType FinancialAnalisys
        {
            get => this.financialAnalisysField;
            set => this.financialAnalisysField = value;
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class ConfigFileFeaturesPVField
    {

        private SubItemType[] subItemsField;

        private SubItemWithValueType maxNumberOfModulesField;

        [XmlElementAttribute("SubItems")]
        public SubItemType[] SubItems
        {
            get => this.subItemsField;
            set => this.subItemsField = value;
        }

        public SubItemWithValueType MaxNumberOfModules
        {
            get => this.maxNumberOfModulesField;
            set => this.maxNumberOfModulesField = value;
        }
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class OffGridData
    {

        private OffGridDataVerbrauch verbrauchField;

        private OffGridDataPVGenerator pVGeneratorField;

        private OffGridDataZusatzgeneratorData zusatzgeneratorDataField;

        private OffGridDataClustersData clustersDataField;

        private OffGridDataWirtschaftlichkeitOffGrid wirtschaftlichkeitOffGridField;

        public OffGridDataVerbrauch Verbrauch
        {
            get => this.verbrauchField;
            set => this.verbrauchField = value;
        }

        public OffGridDataPVGenerator PVGenerator
        {
            get => this.pVGeneratorField;
            set => this.pVGeneratorField = value;
        }

        public OffGridDataZusatzgeneratorData ZusatzgeneratorData
        {
            get => this.zusatzgeneratorDataField;
            set => this.zusatzgeneratorDataField = value;
        }

        public OffGridDataClustersData ClustersData
        {
            get => this.clustersDataField;
            set => this.clustersDataField = value;
        }

        public OffGridDataWirtschaftlichkeitOffGrid WirtschaftlichkeitOffGrid
        {
            get => this.wirtschaftlichkeitOffGridField;
            set => this.wirtschaftlichkeitOffGridField = value;
        }
    }
}
