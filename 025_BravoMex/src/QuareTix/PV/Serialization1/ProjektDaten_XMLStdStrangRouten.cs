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
    public class ProjektDaten_XMLStdStrangRouten {
        private StdStrangRouteType reihenField;
        private ProjektDaten_XMLStdStrangRoutenAufgestaenderte_Anlagen aufgestaenderte_AnlagenField;
        private ProjektDaten_XMLStdStrangRoutenNichtAufgestaenderte_Anlagen nichtAufgestaenderte_AnlagenField;
        
        public StdStrangRouteType Reihen {
            get {
                return reihenField;
            }
            set {
                reihenField = value;
            }
        }
        
        public ProjektDaten_XMLStdStrangRoutenAufgestaenderte_Anlagen Aufgestaenderte_Anlagen {
            get {
                return aufgestaenderte_AnlagenField;
            }
            set {
                aufgestaenderte_AnlagenField = value;
            }
        }
        
        public ProjektDaten_XMLStdStrangRoutenNichtAufgestaenderte_Anlagen NichtAufgestaenderte_Anlagen {
            get {
                return nichtAufgestaenderte_AnlagenField;
            }
            set {
                nichtAufgestaenderte_AnlagenField = value;
            }
        }
    }
    
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true)]
    [DebuggerStepThrough]
    public class ProjektDaten_XMLStdStrangRoutenAufgestaenderte_Anlagen {
        private StdStrangRouteType tAField;
        private StdStrangRouteType wRField;
        private StdStrangRouteType mPPField;
        private StdStrangRouteType sTRField;
        
        public StdStrangRouteType TA {
            get {
                return tAField;
            }
            set {
                tAField = value;
            }
        }
        
        public StdStrangRouteType WR {
            get {
                return wRField;
            }
            set {
                wRField = value;
            }
        }
        
        public StdStrangRouteType MPP {
            get {
                return mPPField;
            }
            set {
                mPPField = value;
            }
        }
        
        public StdStrangRouteType STR {
            get {
                return sTRField;
            }
            set {
                sTRField = value;
            }
        }
    }
    
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true)]
    [DebuggerStepThrough]
    public class ProjektDaten_XMLStdStrangRoutenNichtAufgestaenderte_Anlagen {
        private StdStrangRouteType tAField;
        private StdStrangRouteType wRField;
        private StdStrangRouteType mPPField;
        private StdStrangRouteType sTRField;
        
        public StdStrangRouteType TA {
            get {
                return tAField;
            }
            set {
                tAField = value;
            }
        }
        
        public StdStrangRouteType WR {
            get {
                return wRField;
            }
            set {
                wRField = value;
            }
        }
        
        public StdStrangRouteType MPP {
            get {
                return mPPField;
            }
            set {
                mPPField = value;
            }
        }
        
        public StdStrangRouteType STR {
            get {
                return sTRField;
            }
            set {
                sTRField = value;
            }
        }
    }
}
