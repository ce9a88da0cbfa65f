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
    public class ProjektDaten_XMLAbschattung {
        private string direktAbschVorhandenField;
        private string horizontVorhandenField;
        private string simDurchgefuehrtField;
        private string simUebersprungenField;
        
        public string DirektAbschVorhanden {
            get {
                return direktAbschVorhandenField;
            }
            set {
                direktAbschVorhandenField = value;
            }
        }
        
        public string HorizontVorhanden {
            get {
                return horizontVorhandenField;
            }
            set {
                horizontVorhandenField = value;
            }
        }
        
        public string SimDurchgefuehrt {
            get {
                return simDurchgefuehrtField;
            }
            set {
                simDurchgefuehrtField = value;
            }
        }
        
        public string SimUebersprungen {
            get {
                return simUebersprungenField;
            }
            set {
                simUebersprungenField = value;
            }
        }
    }
}
