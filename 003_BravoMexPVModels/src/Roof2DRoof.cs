namespace BravoMex.PV.Models {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Roof2DRoof {
        
        private RoofItemType roofItemField;
        
        public RoofItemType RoofItem {
            get {
                return this.roofItemField;
            }
            set {
                this.roofItemField = value;
            }
        }
    }
}
