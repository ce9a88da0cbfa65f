using System;
using System.Windows;
using BravoMex.Common.UnitConversion;
using BravoMex.PV.Main.Properties;

namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OffGridDataClustersDataMCBox
    {

        private string idField;

        private string nameField;

        private string maxCurrentField;

        public string ID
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

        public string MaxCurrent
        {
            get
            {
                return this.maxCurrentField;
            }
            set
            {
                this.maxCurrentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ClusterTypeBatterie
    {

        private string calculateLadeMaxField;

        private string iLadeMaxProzentField;

        private string useStandardLoadValuesField;

        private string tLadeBoostField;

        private string tLadeFullField;

        private string tLadeEqualField;

        private string socMinField;

        private string socBoostStartField;

        private string socBoostEndField;

        private string socFloatStartField;

        private string socFullEndField;

        private string socEqualEndField;

        private string zyklusFullField;

        private string zyklusEqualField;

        private string batterieIdField;

        private string batterieVersionField;

        private string batterieHerstellerField;

        private string batterieNameField;

        public string CalculateLadeMax
        {
            get
            {
                return this.calculateLadeMaxField;
            }
            set
            {
                this.calculateLadeMaxField = value;
            }
        }

        public string ILadeMaxProzent
        {
            get
            {
                return this.iLadeMaxProzentField;
            }
            set
            {
                this.iLadeMaxProzentField = value;
            }
        }

        public string UseStandardLoadValues
        {
            get
            {
                return this.useStandardLoadValuesField;
            }
            set
            {
                this.useStandardLoadValuesField = value;
            }
        }

        public string TLadeBoost
        {
            get
            {
                return this.tLadeBoostField;
            }
            set
            {
                this.tLadeBoostField = value;
            }
        }

        public string TLadeFull
        {
            get
            {
                return this.tLadeFullField;
            }
            set
            {
                this.tLadeFullField = value;
            }
        }

        public string TLadeEqual
        {
            get
            {
                return this.tLadeEqualField;
            }
            set
            {
                this.tLadeEqualField = value;
            }
        }

        public string SocMin
        {
            get
            {
                return this.socMinField;
            }
            set
            {
                this.socMinField = value;
            }
        }

        public string SocBoostStart
        {
            get
            {
                return this.socBoostStartField;
            }
            set
            {
                this.socBoostStartField = value;
            }
        }

        public string SocBoostEnd
        {
            get
            {
                return this.socBoostEndField;
            }
            set
            {
                this.socBoostEndField = value;
            }
        }

        public string SocFloatStart
        {
            get
            {
                return this.socFloatStartField;
            }
            set
            {
                this.socFloatStartField = value;
            }
        }

        public string SocFullEnd
        {
            get
            {
                return this.socFullEndField;
            }
            set
            {
                this.socFullEndField = value;
            }
        }

        public string SocEqualEnd
        {
            get
            {
                return this.socEqualEndField;
            }
            set
            {
                this.socEqualEndField = value;
            }
        }

        public string ZyklusFull
        {
            get
            {
                return this.zyklusFullField;
            }
            set
            {
                this.zyklusFullField = value;
            }
        }

        public string ZyklusEqual
        {
            get
            {
                return this.zyklusEqualField;
            }
            set
            {
                this.zyklusEqualField = value;
            }
        }

        public string BatterieId
        {
            get
            {
                return this.batterieIdField;
            }
            set
            {
                this.batterieIdField = value;
            }
        }

        public string BatterieVersion
        {
            get
            {
                return this.batterieVersionField;
            }
            set
            {
                this.batterieVersionField = value;
            }
        }

        public string BatterieHersteller
        {
            get
            {
                return this.batterieHerstellerField;
            }
            set
            {
                this.batterieHerstellerField = value;
            }
        }

        public string BatterieName
        {
            get
            {
                return this.batterieNameField;
            }
            set
            {
                this.batterieNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ClusterTypeBatteriewechselrichter
    {

        private string time1Stufe1Field;

        private string time2Stufe1Field;

        private string time1Stufe2Field;

        private string time2Stufe2Field;

        private string sOCStufe1Field;

        private string sOCStufe2Field;

        private string sOCStufe3Field;

        private string batterieInvIdField;

        private string batterieInvVersionField;

        private string batterieInvHerstellerField;

        private string batterieInvNameField;

        public string Time1Stufe1
        {
            get
            {
                return this.time1Stufe1Field;
            }
            set
            {
                this.time1Stufe1Field = value;
            }
        }

        public string Time2Stufe1
        {
            get
            {
                return this.time2Stufe1Field;
            }
            set
            {
                this.time2Stufe1Field = value;
            }
        }

        public string Time1Stufe2
        {
            get
            {
                return this.time1Stufe2Field;
            }
            set
            {
                this.time1Stufe2Field = value;
            }
        }

        public string Time2Stufe2
        {
            get
            {
                return this.time2Stufe2Field;
            }
            set
            {
                this.time2Stufe2Field = value;
            }
        }

        public string SOCStufe1
        {
            get
            {
                return this.sOCStufe1Field;
            }
            set
            {
                this.sOCStufe1Field = value;
            }
        }

        public string SOCStufe2
        {
            get
            {
                return this.sOCStufe2Field;
            }
            set
            {
                this.sOCStufe2Field = value;
            }
        }

        public string SOCStufe3
        {
            get
            {
                return this.sOCStufe3Field;
            }
            set
            {
                this.sOCStufe3Field = value;
            }
        }

        public string BatterieInvId
        {
            get
            {
                return this.batterieInvIdField;
            }
            set
            {
                this.batterieInvIdField = value;
            }
        }

        public string BatterieInvVersion
        {
            get
            {
                return this.batterieInvVersionField;
            }
            set
            {
                this.batterieInvVersionField = value;
            }
        }

        public string BatterieInvHersteller
        {
            get
            {
                return this.batterieInvHerstellerField;
            }
            set
            {
                this.batterieInvHerstellerField = value;
            }
        }

        public string BatterieInvName
        {
            get
            {
                return this.batterieInvNameField;
            }
            set
            {
                this.batterieInvNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OffGridDataZusatzgeneratorData
    {

        private string generatorIdField;

        private string generatorVersionField;

        private string generatorHerstellerField;

        private string generatorNameField;

        private string generatorstromField;

        private bool generatorBetriebField;

        private PrioData sOCStartField;

        public OffGridDataZusatzgeneratorData()
        {
            this.generatorBetriebField = true;
        }

        public string GeneratorId
        {
            get
            {
                return this.generatorIdField;
            }
            set
            {
                this.generatorIdField = value;
            }
        }

        public string GeneratorVersion
        {
            get
            {
                return this.generatorVersionField;
            }
            set
            {
                this.generatorVersionField = value;
            }
        }

        public string GeneratorHersteller
        {
            get
            {
                return this.generatorHerstellerField;
            }
            set
            {
                this.generatorHerstellerField = value;
            }
        }

        public string GeneratorName
        {
            get
            {
                return this.generatorNameField;
            }
            set
            {
                this.generatorNameField = value;
            }
        }

        public string Generatorstrom
        {
            get
            {
                return this.generatorstromField;
            }
            set
            {
                this.generatorstromField = value;
            }
        }

        public bool GeneratorBetrieb
        {
            get
            {
                return this.generatorBetriebField;
            }
            set
            {
                this.generatorBetriebField = value;
            }
        }

        public PrioData SOCStart
        {
            get
            {
                return this.sOCStartField;
            }
            set
            {
                this.sOCStartField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PlanData
    {

        private string versionField;

        private PlanDataLayers[] layersField;

        private ElementType[] elementsField;

        public string Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Layers")]
        public PlanDataLayers[] Layers
        {
            get
            {
                return this.layersField;
            }
            set
            {
                this.layersField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Elements")]
        public ElementType[] Elements
        {
            get
            {
                return this.elementsField;
            }
            set
            {
                this.elementsField = value;
            }
        }
    }
}

namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class BlockType
    {

        private string blockNameField;

        private ElementType[] elementsField;

        public string BlockName
        {
            get
            {
                return this.blockNameField;
            }
            set
            {
                this.blockNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Elements")]
        public ElementType[] Elements
        {
            get
            {
                return this.elementsField;
            }
            set
            {
                this.elementsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ElementType
    {

        private string layerIdField;

        private Vector2 positionField;

        private string lineColorField;

        private string fillColorField;

        private ElementTypeSpecificData specificDataField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string LayerId
        {
            get
            {
                return this.layerIdField;
            }
            set
            {
                this.layerIdField = value;
            }
        }

        public Vector2 Position
        {
            get
            {
                return this.positionField;
            }
            set
            {
                this.positionField = value;
            }
        }

        public string LineColor
        {
            get
            {
                return this.lineColorField;
            }
            set
            {
                this.lineColorField = value;
            }
        }

        public string FillColor
        {
            get
            {
                return this.fillColorField;
            }
            set
            {
                this.fillColorField = value;
            }
        }

        public ElementTypeSpecificData SpecificData
        {
            get
            {
                return this.specificDataField;
            }
            set
            {
                this.specificDataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Vector2
    {

        private string xField;

        private string yField;

        public string X
        {
            get
            {
                return this.xField;
            }
            set
            {
                this.xField = value;
            }
        }

        public string Y
        {
            get
            {
                return this.yField;
            }
            set
            {
                this.yField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CircleType
    {

        private Vector2 dimensionField;

        public Vector2 Dimension
        {
            get
            {
                return this.dimensionField;
            }
            set
            {
                this.dimensionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PolygonType
    {

        private string lineTypeField;

        private Vector2[] vectorsField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string LineType
        {
            get
            {
                return this.lineTypeField;
            }
            set
            {
                this.lineTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Vectors")]
        public Vector2[] Vectors
        {
            get
            {
                return this.vectorsField;
            }
            set
            {
                this.vectorsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TextType
    {

        private Vector2 dimensionField;

        private string textField;

        private string textAlignField;

        private TextTypeTextFont textFontField;

        public Vector2 Dimension
        {
            get
            {
                return this.dimensionField;
            }
            set
            {
                this.dimensionField = value;
            }
        }

        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string TextAlign
        {
            get
            {
                return this.textAlignField;
            }
            set
            {
                this.textAlignField = value;
            }
        }

        public TextTypeTextFont TextFont
        {
            get
            {
                return this.textFontField;
            }
            set
            {
                this.textFontField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TextTypeTextFont
    {

        private string nameField;

        private string sizeField;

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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Size
        {
            get
            {
                return this.sizeField;
            }
            set
            {
                this.sizeField = value;
            }
        }
    }
}
