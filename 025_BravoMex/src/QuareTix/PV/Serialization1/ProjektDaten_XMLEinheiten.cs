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
    public class ProjektDaten_XMLEinheiten {
        private string einheitenSystemField;
        
        public string EinheitenSystem {
            get {
                return einheitenSystemField;
            }
            set {
                einheitenSystemField = value;
            }
        }
    }
}
