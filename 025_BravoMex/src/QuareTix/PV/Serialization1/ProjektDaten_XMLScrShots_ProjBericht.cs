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
    public class ProjektDaten_XMLScrShots_ProjBericht {
        private object placeholderField;
        private ScreenShotType[] nicht_ZugeodnField;
        private ScreenShotType[] schattenUmgebungField;
        private ScreenShotType[] modulBelegungField;
        private ScreenShotType[] modulVerschaltungField;
        private ScreenShotType[] hfgkVerteilungField;
        private ScreenShotType[] kabelPlanField;

        [XmlElement("Nicht_Zugeodn")]
        public ScreenShotType[] Nicht_Zugeodn {
            get {
                return nicht_ZugeodnField;
            }
            set {
                nicht_ZugeodnField = value;
            }
        }
        
        [XmlElement("SchattenUmgebung")]
        public ScreenShotType[] SchattenUmgebung {
            get {
                return schattenUmgebungField;
            }
            set {
                schattenUmgebungField = value;
            }
        }
        
        [XmlElement("ModulBelegung")]
        public ScreenShotType[] ModulBelegung {
            get {
                return modulBelegungField;
            }
            set {
                modulBelegungField = value;
            }
        }
        
        [XmlElement("ModulVerschaltung")]
        public ScreenShotType[] ModulVerschaltung {
            get {
                return modulVerschaltungField;
            }
            set {
                modulVerschaltungField = value;
            }
        }
        
        [XmlElement("HfgkVerteilung")]
        public ScreenShotType[] HfgkVerteilung {
            get {
                return hfgkVerteilungField;
            }
            set {
                hfgkVerteilungField = value;
            }
        }
        
        [XmlElement("KabelPlan")]
        public ScreenShotType[] KabelPlan {
            get {
                return kabelPlanField;
            }
            set {
                kabelPlanField = value;
            }
        }

        public object ___ {
            get {
                return placeholderField;
            }
            set {
                placeholderField = value;
            }
        }
    }
}
