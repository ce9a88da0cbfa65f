namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave
{
    // The xsd classes that PlanData, ElementType and OffGridData name but no file held, written
    // from their readers (PlanPresenter, LoadOffGrid/SaveOffGrid) in the style of their neighbours.

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PlanDataLayers
    {

        private string nameField;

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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ElementTypeSpecificData
    {

        private object itemField;

        [System.Xml.Serialization.XmlElementAttribute("Block", typeof(BlockType))]
        [System.Xml.Serialization.XmlElementAttribute("Circle", typeof(CircleType))]
        [System.Xml.Serialization.XmlElementAttribute("Polygon", typeof(PolygonType))]
        [System.Xml.Serialization.XmlElementAttribute("Text", typeof(TextType))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OffGridDataPVGenerator
    {

        private string auslegungszeitraumField;

        public string Auslegungszeitraum
        {
            get
            {
                return this.auslegungszeitraumField;
            }
            set
            {
                this.auslegungszeitraumField = value;
            }
        }
    }
}
