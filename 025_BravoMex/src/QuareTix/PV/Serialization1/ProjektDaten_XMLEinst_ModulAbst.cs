namespace QuareTix.PV.Serialization1 {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true)]
    [DebuggerStepThrough]
    public class ProjektDaten_XMLEinst_ModulAbst {
        private string horz_XMLField;
        private string vert_XMLField;
        public string Horz_XML {
            get {
                return horz_XMLField;
            }
            set {
                horz_XMLField = value;
            }
        }
        
        public string Vert_XML {
            get {
                return vert_XMLField;
            }
            set {
                vert_XMLField = value;
            }
        }
    }
}
