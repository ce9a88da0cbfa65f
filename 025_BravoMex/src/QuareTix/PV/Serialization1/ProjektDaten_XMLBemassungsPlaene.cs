namespace QuareTix.PV.Serialization1 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true)]
    [DebuggerStepThrough]
    public class ProjektDaten_XMLBemassungsPlaene {
        private string bezeichnungBelegFLField;
        private string dateiNameField;
        public string BezeichnungBelegFL {
            get {
                return bezeichnungBelegFLField;
            }
            set {
                bezeichnungBelegFLField = value;
            }
        }
        
        public string DateiName {
            get {
                return dateiNameField;
            }
            set {
                dateiNameField = value;
            }
        }
    }
}
